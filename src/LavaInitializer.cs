/*
 * Plays every particle system in the inspector-assigned array; an empty array plays nothing.
 */
using UnityEngine;

public class LavaInitializer : MonoBehaviour
{
    public ParticleSystem[] ParticleSystems;

    public void Initialize()
    {
        foreach (ParticleSystem particleSystem in ParticleSystems) {
            particleSystem.Play();
        }
    }
}
