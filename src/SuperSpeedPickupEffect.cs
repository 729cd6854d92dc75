/*
 * A pickup effect that, when activated, calls TimeController.Instance.SpeedUp.
 */
using UnityEngine;

public class SuperSpeedPickupEffect : PickupEffect {
  public override void Activate(SlotSwapper weaponSwapper) {
    TimeController.Instance.SpeedUp();
  }
}
