/*
 * A pickup effect that, when activated, calls DudeSuperSizer.Instance.SuperSize.
 */
using UnityEngine;

public class SuperSizePickupEffect : PickupEffect {
  public override void Activate(SlotSwapper weaponSwapper) {
    DudeSuperSizer.Instance.SuperSize();
  }
}
