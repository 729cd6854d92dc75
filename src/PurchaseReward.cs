/*
 * Serializable inspector pairing of a RewardType with the RewardAction that grants it.
 */
using UnityEngine;
using System;

[Serializable]
public class PurchaseReward {
  public RewardType RewardType;
  public RewardAction RewardAction;
  
  public void InvokeReward(Product product) {
    RewardAction.InvokeReward(product);
  }
}
