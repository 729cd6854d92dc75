/*
 * Readies a pooled blood pool: it plays a death sound, restarts its particles and stops them after
 * ParticleSystemLifetime seconds.
 */
using System.Collections;
using UnityEngine;

public class EnemyBloodPoolInitializer : MonoBehaviour
{
    public EnemyDeathSoundPlayer EnemyDeathSoundPlayer;
    public ParticleSystem ParticleSystem;

    public float ParticleSystemLifetime;

    public void Initialize()
    {
        EnemyDeathSoundPlayer.Play();

        // Cancels a stop still pending from an earlier use, so it cannot cut the new emission
        // short.
        StopAllCoroutines();
        ParticleSystem.Play();
        StartCoroutine(WaitThenStopParticleSystem()); 
    }

    IEnumerator WaitThenStopParticleSystem()
    {
        yield return new WaitForSeconds(ParticleSystemLifetime);
        ParticleSystem.Stop(); 
    }
}
