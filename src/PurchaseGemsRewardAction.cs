/*
 * Credits the product's GemsAwarded, then also invokes the RewardAction assigned in
 * RemoveAdsRewardAction.
 */
using UnityEngine;

public class PurchaseGemsRewardAction : RewardAction {
  public RewardAction RemoveAdsRewardAction;

  public override void InvokeReward(Product product) {
    PlayerSettings.Instance.AwardGems(product.GemsAwarded);
    RemoveAdsRewardAction.InvokeReward(product);
  }
}
