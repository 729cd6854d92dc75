/*
 * A store product read from a SimpleJSON node, one field per JSON key. IsIap routes purchasing to
 * store billing, and any other currency goes through gems. Sku is the key recorded in
 * PlayerSettings after purchase and passed to OpenIAB. The platform-specific skus are carried
 * alongside it. The sprite checks treat both null and empty names as absent.
 */
using System;
using SimpleJSON;

[Serializable]
public class Product {
  public string Sku, Title, Subtitle, IosSku, AndroidGooglePlaySku, CharacterName, StoreAtlasSpriteName, CharacterAtlasSpriteName;
  public int GemsAwarded, UnlockPointsAwarded, GemCost;
  public bool IsOneTimePurchase;
  public CurrencyType CurrencyType;
  public RewardType RewardType;
  
  public Product(JSONNode node) {
    // Both enum fields are parsed from strings through EnumHelper, so the JSON values must name
    // CurrencyType and RewardType members.
    CurrencyType = EnumHelper.FromString<CurrencyType>(node["currencyType"].Value);
    RewardType = EnumHelper.FromString<RewardType>(node["rewardType"].Value);
    Title = node["title"].Value;
    Subtitle = node["subtitle"].Value;
    Sku = node["sku"].Value;
    IosSku = node["iosSku"].Value;
    AndroidGooglePlaySku = node["androidGooglePlaySku"].Value;
    GemsAwarded = node["gemsAwarded"].AsInt;
    GemCost = node["gemCost"].AsInt;
    UnlockPointsAwarded = node["unlockPointsAwarded"].AsInt;
    IsOneTimePurchase = node["isOneTimePurchase"].AsBool;
    CharacterName = node["characterName"].Value;
    StoreAtlasSpriteName = node["storeAtlasSpriteName"].Value;
    CharacterAtlasSpriteName = node["characterAtlasSpriteName"].Value;
  }
  
  /// <summary>
  /// PurchaseProductAction branches on this to choose OpenIAB billing or spending gems.
  /// </summary>
  public bool IsIap {
    get {
      return CurrencyType == CurrencyType.Iap;
    }
  }
  
  public bool HasCharacterAtlasSprite {
    get {
      return !string.IsNullOrEmpty(CharacterAtlasSpriteName);
    }
  }
  
  public bool HasStoreAtlasSprite {
    get {
      return !string.IsNullOrEmpty(StoreAtlasSpriteName);
    }
  }
}
