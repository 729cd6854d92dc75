/*
 * Sound on/off button that flips the player's sound setting and updates the swapper sprite and box
 * colour to match. Start shows the saved state. Unlike the music toggle, it changes no audio
 * source directly.
 */
using UnityEngine;

public class OnClickToggleSound : MonoBehaviour
{
    public SpriteSwapper Swapper;
    public Color EnabledColor;
    public Color DisabledColor;
    public UISprite BoxSprite;

    void Start()
    {
        if (PlayerSettings.Instance.SoundEnabled) {
            EnableSound();
        } else {
            DisableSound();
        }
    }

    public void OnClick()
    {
        // Each click reads the stored setting, so the button stays correct if the setting changes
        // elsewhere.
        if (PlayerSettings.Instance.SoundEnabled) {
            DisableSound();
        } else {
            EnableSound();
        }
    }

    void EnableSound()
    {
        PlayerSettings.Instance.SoundEnabled = true;
        Swapper.SetOn();
        BoxSprite.color = EnabledColor;
    }

    void DisableSound()
    {
        PlayerSettings.Instance.SoundEnabled = false;
        Swapper.SetOff();
        BoxSprite.color = DisabledColor;
    }
}
