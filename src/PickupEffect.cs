/*
 * Abstract base for pickups; each subclass decides what Activate does with the passed SlotSwapper.
 */
using UnityEngine;

public abstract class PickupEffect : MonoBehaviour {
  public abstract void Activate(SlotSwapper weaponSwapper);
}
