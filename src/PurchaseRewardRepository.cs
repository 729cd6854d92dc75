/*
 * Routes a product to the single PurchaseReward whose RewardType matches. Single throws if there
 * are none or duplicates.
 */
using System.Linq;
using UnityEngine;

public class PurchaseRewardRepository : MonoBehaviour {
  public PurchaseReward[] PurchaseRewards;
  
  public PurchaseReward Find(RewardType rewardType) {
    return PurchaseRewards.Single((purchaseReward) => {
      return purchaseReward.RewardType == rewardType;
    });
  }
  
  public void InvokeReward(Product product) {
    Find(product.RewardType).InvokeReward(product);
  }
}
