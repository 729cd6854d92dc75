/*
 * Sets the persistent ads-disabled flag in PlayerSettings.
 */
using UnityEngine;

public class RemoveAdsRewardAction : RewardAction {
  public override void InvokeReward(Product product) {
    Debug.Log("Disabled ads");
    PlayerSettings.Instance.IsAdsDisabled = true;
  }
}
