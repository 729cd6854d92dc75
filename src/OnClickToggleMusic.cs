using UnityEngine;
using Analytics;

/// <summary>
/// Music on/off button that keeps the player's music setting, the music player, the swapper sprite
/// and the box colour in step. Start shows the saved setting, and each click flips it.
/// </summary>
public class OnClickToggleMusic : MonoBehaviour
{
    public SpriteSwapper Swapper;
    public Color EnabledColor;
    public Color DisabledColor;
    public UISprite BoxSprite;

    void Start()
    {
        if (PlayerSettings.Instance.MusicEnabled) {
            EnableMusic();
        } else {
            DisableMusic();
        }
    }

    public void OnClick()
    {
        if (PlayerSettings.Instance.MusicEnabled) {
            DisableMusic();
        } else {
            EnableMusic();
        }
    }

    void EnableMusic()
    {
        // The setting must be turned on before Play, because MusicPlayer.Play does nothing while
        // music is disabled.
        PlayerSettings.Instance.MusicEnabled = true;
        MusicPlayer.Instance.Play();
        Swapper.SetOn();
        BoxSprite.color = EnabledColor;
    }

    void DisableMusic()
    {
        // Stop runs before the setting is cleared, because MusicPlayer.Stop does nothing once
        // music is disabled.
        MusicPlayer.Instance.Stop();
        PlayerSettings.Instance.MusicEnabled = false;
        Swapper.SetOff();
        BoxSprite.color = DisabledColor;
    }
}
