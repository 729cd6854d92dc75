/*
 * Plays the sound effect when a collider on the PlayerProjectile layer enters this trigger;
 * colliders on other layers are ignored.
 */
using UnityEngine;

public class ObstacleCollisionController : MonoBehaviour
{
    public SoundEffectPlayer SoundEffectPlayer;

    void OnTriggerEnter(Collider other)
    {
        if (CollidedWithPlayerProjectile(other)) {
            SoundEffectPlayer.Play();
        }
    }

    bool CollidedWithPlayerProjectile(Collider other)
    {
        // The layer index is looked up by name on each collision.
        return other.gameObject.layer == LayerMask.NameToLayer("PlayerProjectile");
    }
}
