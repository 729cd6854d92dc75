/*
 * Shows a purchase-locked character with its gem price, which it looks up from AppConfig by the
 * character's unlock sku.
 */
using UnityEngine;

public class PurchaseLockedCharacterSelectorInitializer : CharacterSelectorInitializer {
  public UI2DSprite CharacterUI2DSprite;
  public UILabel GemsPriceLabel;
  public CurrencyIconPositioner CurrencyIconPositioner;
  
  public override void Initialize(CharacterUI characterUI) {
    CharacterUI2DSprite.sprite2D = characterUI.CharacterSprite;
    // The leading spaces pad the price text, and the currency icon is repositioned only after the
    // new text is set.
    GemsPriceLabel.text = "  " + GemCost(characterUI);
    CurrencyIconPositioner.Reposition();
  }
  
  public int GemCost(CharacterUI characterUI) {
    return AppConfig.Instance.ProductWithSku(characterUI.UnlockSku).GemCost;
  }
}
