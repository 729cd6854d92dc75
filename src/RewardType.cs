/*
 * Serializable reward kinds: gems, point boost, ad removal, outfit unlock.
 */
using System;

[Serializable]
public enum RewardType
{
    PurchaseGems,
    BoostPoints,
    RemoveAds,
    UnlockOutfit
}
