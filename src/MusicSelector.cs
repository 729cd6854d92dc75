/*
 * Assigns the hardcore soundtrack to the audio source for the hardcore or expert rule sets and the
 * default soundtrack for all others; it does not start playback.
 */
using UnityEngine;

public class MusicSelector : MonoBehaviour
{
    public AudioClip DefaultSoundtrack;
    public AudioClip HardcoreSoundtrack;
    public AudioSource AudioSource;

    public void SelectMusic()
    {
        // The names must match exactly, including case.
        if (GameOptions.GameRules.Name == "hardcore" || GameOptions.GameRules.Name == "expert") {
            AudioSource.clip = HardcoreSoundtrack;
        } else {
            AudioSource.clip = DefaultSoundtrack;
        }
    }
}
