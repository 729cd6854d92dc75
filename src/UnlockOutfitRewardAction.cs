/*
 * Reward that logs the product's CharacterName and unlocks that outfit through the PlayerSettings
 * singleton.
 */
using UnityEngine;

public class UnlockOutfitRewardAction : RewardAction
{
    public override void InvokeReward(Product product)
    {
        Debug.Log("Unlocked outfit: " + product.CharacterName);
        PlayerSettings.Instance.UnlockOutfit(product.CharacterName);
    }
}
