/*
 * Finishes a paid purchase, whether by store billing or gems. It records the sku as purchased,
 * grants the reward matching the product's RewardType, and plays the purchase effect. Then it
 * refreshes the status bar and the store list and sends an analytics event. The sku is recorded
 * before the refreshes so that the store can show the new ownership.
 */
using UnityEngine;

public class PurchaseCompleter : MonoBehaviour {
	public StorePopulator StorePopulator;
	public PurchaseRewardRepository PurchaseRewardRepository;
	public PurchaseEffectDisplayer PurchaseEffectDisplayer;
  public StoreStatusBarUpdater StoreStatusBarUpdater;
  private static PurchaseCompleter instance;
  
  public static PurchaseCompleter Instance {
    get {
      if (instance == null) {
        instance = GameObject.FindWithTag("PurchaseCompleter").GetComponent<PurchaseCompleter>();
      }
      return instance;
    }
  }
  
  public void Purchase(Product product) {
    Debug.Log("Successfully purchased " + product.Title);
    PlayerSettings.Instance.PurchaseProduct(product.Sku);
    PurchaseRewardRepository.InvokeReward(product);
    PurchaseEffectDisplayer.Display();
    StoreStatusBarUpdater.Refresh();
    StorePopulator.Refresh();

    // The event value is GemCost even for IAP products.
    Analytics.gua.sendEventHit("purchase", product.CurrencyType.ToString(), product.Sku, product.GemCost);
  }
}
