/*
 * Pickup effect that adds a flat 250 points and ignores the slot swapper argument.
 */
using UnityEngine;

public class MoneyPickupEffect : PickupEffect
{
    private const int AWARD = 250;

    public override void Activate(SlotSwapper slotSwapper)
    {
        ScoreController.Instance.AddPoints(AWARD);
    }
}
