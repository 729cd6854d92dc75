/*
 * Pickup effect that swaps the chosen character's spread cannon into the weapon slot.
 */
using UnityEngine;

public class SpreadPickupEffect : PickupEffect {
  public override void Activate(SlotSwapper weaponSwapper) {
    weaponSwapper.Swap(GameOptions.Character.SpreadCannonPrefab);
  }
}
