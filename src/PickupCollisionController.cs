/*
 * Plays the pickup sound and hides the pickup when any collider enters its trigger.
 */
using UnityEngine;

public class PickupCollisionController : MonoBehaviour
{
    public SoundEffectPlayer SoundEffect;
    public PickupHider PickupHider;

    void OnTriggerEnter(Collider other)
    {
        SoundEffect.Play();
        PickupHider.Hide();
    }
}
