/*
 * Pickup effect that swaps the chosen character's standard cannon into the weapon slot.
 */
using UnityEngine;

public class StandardPickupEffect : PickupEffect {
  public override void Activate(SlotSwapper weaponSwapper) {
    weaponSwapper.Swap(GameOptions.Character.StandardCannonPrefab);
  }
}
