/*
 * Reward that adds the product's unlock points to the player's cumulative score and logs the
 * amount.
 */
using UnityEngine;

public class BoostPointsRewardAction : RewardAction
{
    public override void InvokeReward(Product product)
    {
        Debug.Log("Boosted points: " + product.UnlockPointsAwarded);
        PlayerSettings.Instance.IncrementCumulativeScore(product.UnlockPointsAwarded);
    }
}
