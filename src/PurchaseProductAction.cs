/*
 * Starts buying the product given to Initialize, which must run before Act. IAP products go to
 * OpenIAB when the inventory lists the sku, or in any debug build; otherwise a dialog explains the
 * failure. Other products go to the gems action, which holds its own initialized product.
 */
using UnityEngine;
using OnePF;

public class PurchaseProductAction : ActionBase {
  private const string INVALID_PRODUCT_MESSAGE = "Can't retrieve this product at this time.  Please try again later.";
  private Product product;
  public PurchaseProductWithGemsAction PurchaseProductWithGemsAction;

  public void Initialize(Product product) {
    this.product = product;
  }
  
  public override void Act() {
    if (product.IsIap) {
      if (IapInventory.Instance.HasProduct(product.Sku) || Debug.isDebugBuild) {
        // Only starts the store flow with an empty payload; completion is handled outside this
        // method.
        OpenIAB.purchaseProduct(product.Sku, string.Empty);
      } else {
        DialogDisplayer.Instance.Display(INVALID_PRODUCT_MESSAGE);
      }
    } else {
      PurchaseProductWithGemsAction.Act();
    }
  }
}
