/*
 * Wraps the music audio source so that play, stop and fades happen only while the player's music
 * setting is on. The instance is found through the MusicPlayer tag on first access and then
 * cached. FadeOut starts an iTween value tween from the current volume to zero over one second,
 * and iTween calls TweenVolume with each step. FadeIn calls TweenVolume directly with FADE_TIME,
 * so the volume is set at once to that value, 1.
 */
using UnityEngine;
using System.Collections;

public class MusicPlayer : MonoBehaviour
{
    private static MusicPlayer MusicPlayerInstance;

    public static MusicPlayer Instance {
        get {
            // An object tagged MusicPlayer with this component must exist on first access; later
            // calls return the cached reference.
            if (MusicPlayerInstance == null) {
                MusicPlayerInstance = GameObject.FindWithTag("MusicPlayer").GetComponent<MusicPlayer>();
            }
            return MusicPlayerInstance;
        }
    }

    public AudioSource AudioSource;

    const float END_VOLUME = 0;
    const float FADE_TIME = 1f;

    bool MusicEnabled {
        get {
            return PlayerSettings.Instance.MusicEnabled;
        }
    }

    /// <summary>
    /// When music is disabled, Play, Stop and both fades do nothing.
    /// </summary>
    public void Play()
    {
        if (MusicEnabled) {
            AudioSource.Play();
        }
    }

    public void Stop()
    {
        if (MusicEnabled) {
            AudioSource.Stop();
        }
    }

    public void FadeIn()
    {
        if (MusicEnabled) {
            TweenVolume(FADE_TIME);
        }
    }

    public void FadeOut()
    {
        if (MusicEnabled) {
            var fadeHash = new Hashtable();
            fadeHash.Add("from", AudioSource.volume);
            fadeHash.Add("to", END_VOLUME);
            fadeHash.Add("time", FADE_TIME);
            fadeHash.Add("easetype", "easeinoutquad");
            // iTween finds the callback by this name on the onupdatetarget object, so the string
            // must match the TweenVolume method name.
            fadeHash.Add("onupdate", "TweenVolume");
            fadeHash.Add("onupdatetarget", gameObject);

            iTween.ValueTo(gameObject, fadeHash);
        }
    }

    /// <summary>
    /// Also receives each interpolated value from the FadeOut tween, for example 0.5 halfway
    /// through a fade that starts at 1.
    /// </summary>
    void TweenVolume(float volume)
    {
        AudioSource.volume = volume;
    }
}
