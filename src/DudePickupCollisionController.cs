/*
 * When the dude touches an object on the Pickup layer, activates that object's PickupEffect with
 * the weapon swapper.
 */
using UnityEngine;

public class DudePickupCollisionController : MonoBehaviour
{
    public SlotSwapper WeaponSwapper;

    void OnTriggerEnter(Collider other)
    {
        if (CollidedWithPickup(other))
        {
            // Each Pickup-layer object needs a PickupEffect, or this call throws on null.
            other.GetComponent<PickupEffect>().Activate(WeaponSwapper);
        }
    }

    bool CollidedWithPickup(Collider other)
    {
        return other.gameObject.layer == LayerMask.NameToLayer("Pickup");
    }
}
