/*
 * Pause button that sets the time scale to zero, pauses the time controller and mutes the
 * Music-tagged audio source. The next click undoes all three.
 */
using UnityEngine;

public class OnClickTogglePause : MonoBehaviour
{
    const float FULL_SPEED = 1f;
    const float PAUSE_SPEED = 0f;

    public SpriteSwapper SpriteSwapper;

    AudioSource Music {
        get {
            // Looked up by tag on every access, so an object tagged Music with an AudioSource must
            // exist whenever the button is clicked.
            return GameObject.FindWithTag("Music").GetComponent<AudioSource>();
        }
    }

    bool Paused = false;

    void OnClick()
    {
        if (Paused) {
            SpriteSwapper.SetOn();
            Resume();
        } else {
            SpriteSwapper.SetOff();
            Pause();
        }

        // The flag flips only after the action runs, so the first click pauses.
        Paused = !Paused;
    }

    void Pause()
    {
        Time.timeScale = PAUSE_SPEED;
        TimeController.Instance.Pause();
        Music.volume = 0;
    }

    void Resume()
    {
        Time.timeScale = FULL_SPEED;
        TimeController.Instance.Resume();
        Music.volume = 1f;
    }
}
