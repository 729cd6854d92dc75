/*
 * Plays one randomly chosen SoundEffectPlayer from AudioSources: at Start when PlayOnAwake is set,
 * and on each Play call.
 */
using System;
using UnityEngine;

public class EnemyDeathSoundPlayer : MonoBehaviour
{
    public bool PlayOnAwake = true;
    public SoundEffectPlayer[] AudioSources;

    void Start()
    {
        if (PlayOnAwake)
        {
            Play();
        }
    }

    public void Play()
    {
        RandomPlayer.Play();
    }

    SoundEffectPlayer RandomPlayer
    {
        get
        {
            // The integer Range excludes its maximum, so the index runs from 0 to Length-1. An
            // empty array throws.
            return AudioSources[UnityEngine.Random.Range(0, AudioSources.Length)];
        }
    }
}
