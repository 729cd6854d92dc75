/*
 * Plays its audio source only while the player has sound enabled.
 */
using UnityEngine;

public class SoundEffectPlayer : MonoBehaviour
{
    public AudioSource AudioSource;

    public void Play()
    {
        if (PlayerSettings.Instance.SoundEnabled)
        {
            AudioSource.Play();
        }
    }
}
