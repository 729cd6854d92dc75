/*
 * Fills one store entry from a Product: title, subtitle and price labels, the atlas sprite if the
 * product has one, then both purchase actions. IAP products show IapInventory's price for their
 * SKU, and the others show their gem cost as a plain number.
 */
using UnityEngine;

public class StoreItemInitializer : MonoBehaviour
{
    public UILabel TitleLabel;
    public UILabel SubtitleLabel;
    public UILabel PriceLabel;
    public UISprite StoreAtlasSprite;
    public PurchaseProductAction PurchaseProductAction;
    public PurchaseProductWithGemsAction PurchaseProductWithGemsAction;

    public void Initialize(Product product)
    {
        TitleLabel.text = product.Title;
        SubtitleLabel.text = product.Subtitle;
        PriceLabel.text = Price(product);

        // Otherwise the sprite already on the prefab stays as it was.
        if (product.HasStoreAtlasSprite)
        {
            StoreAtlasSprite.spriteName = product.StoreAtlasSpriteName;
        }

        PurchaseProductAction.Initialize(product);
        PurchaseProductWithGemsAction.Initialize(product);
    }

    string Price(Product product)
    {
        if (product.IsIap)
        {
            return IapInventory.Instance.GetPrice(product.Sku);
        }

        return product.GemCost.ToString();
    }
}
