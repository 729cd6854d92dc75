/*
 * Mute toggle that saves the muted state as the presence of a MUTE player pref and applies it
 * through the global audio listener volume. Start restores the saved state and updates the sprite.
 */
using UnityEngine;

public class OnClickFlipSound : MonoBehaviour
{
    const string MUTE = "MUTE";

    public SpriteSwapper Swapper;

    void Start()
    {
        if (PlayerPrefs.HasKey(MUTE)) {
            DisableSound();
        } else {
            EnableSound();
        }
    }

    public void OnClick()
    {
        // The direction of the flip comes from the live listener volume, not the pref, so any
        // other code that sets the volume to 0 changes what the next click does.
        if (AudioListener.volume == 0) {
            EnableSound();
        } else {
            DisableSound();
        }
    }

    void EnableSound()
    {
        PlayerPrefs.DeleteKey(MUTE);
        AudioListener.volume = 1f;
        Swapper.SetOn();
    }

    void DisableSound()
    {
        PlayerPrefs.SetString(MUTE, "on");
        AudioListener.volume = 0f;
        Swapper.SetOff();
    }
}
