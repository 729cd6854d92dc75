/*
 * Base reward component; subclasses override InvokeReward, and the base only logs a reminder.
 */
using UnityEngine;

public class RewardAction : MonoBehaviour {
  public virtual void InvokeReward(Product product) {
    Debug.Log("Override RewardAction#Act!");
  }
}
