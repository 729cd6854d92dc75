/*
 * Activating swaps the slot to the current character's pierce cannon prefab.
 */
using UnityEngine;

public class PiercePickupEffect : PickupEffect {
  public override void Activate(SlotSwapper weaponSwapper) {
    weaponSwapper.Swap(GameOptions.Character.PierceCannonPrefab);
  }
}
