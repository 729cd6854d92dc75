/*
 * Reacts when the dude touches an object on the Enemy layer: it shakes the camera, pauses briefly,
 * then either removes super size or takes damage.
 */
using UnityEngine;

public class DudeEnemyCollisionController : MonoBehaviour
{
    public DudeSuperSizer DudeSuperSizer;
    public SpawnGameObjectAction BloodSpawner;

    void OnTriggerEnter(Collider other)
    {
        if (CollidedWithEnemy(other))
        {
            CameraShaker.Instance.Shake();
            HitPauser.Instance.HitPause();

            // Super size works as a shield. A hit while enlarged only starts shrinking, with no
            // blood or damage.
            if (DudeSuperSizer.IsSuperSized)
            {
                DudeSuperSizer.Shrink();
            }
            else
            {
                BloodSpawner.Act();
                HealthController.Instance.TakeDamage();
            }
        }
    }

    bool CollidedWithEnemy(Collider other)
    {
        return other.gameObject.layer == LayerMask.NameToLayer("Enemy");
    }
}
