/*
 * Pickup effect that slows game time and leaves the weapon unchanged.
 */
using UnityEngine;

public class SlowMotionPickupEffect : PickupEffect {
  public override void Activate(SlotSwapper weaponSwapper) {
    TimeController.Instance.SlowDown();
  }
}
