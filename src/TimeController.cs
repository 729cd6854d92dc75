/*
 * Drives the global Time.timeScale through iTween value tweens on this GameObject, which call
 * TweenTime each frame with the eased value. SlowDown ramps from the current scale to 0.25 over
 * one second, waits two seconds, then ramps from 0.25 back to 1. SpeedUp ramps to 1.5, waits 6.5
 * seconds and ramps back, so the boost ends 7.5 seconds after the call. Each call first stops the
 * coroutine and tweens from any earlier call. WaitForSeconds counts scaled time, so at 0.25 the
 * wait lasts longer in real time.
 */
using UnityEngine;
using System.Collections;

public class TimeController : MonoBehaviour
{
    private const float SLOW_DURATION = 2f;
    private const float FAST_DURATION = 7.5f;
    private const float TRANSITION_TIME = 1f;

    private const float FAST_SPEED = 1.5f;
    private const float FULL_SPEED = 1f;
    private const float SLOW_SPEED = 0.25f;

    /// <summary>
    /// Looks up the object tagged TimeController lazily and caches it; without such an object the
    /// GetComponent call throws.
    /// </summary>
    public static TimeController Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindWithTag("TimeController").GetComponent<TimeController>();
            }
            return instance;
        }
    }

    private static TimeController instance;

    public void SlowDown()
    {
        // Cancels a pending return-to-normal and any running ramp from an earlier call, so they
        // cannot cut short the new effect.
        StopAllCoroutines();
        iTween.Stop(this.gameObject);
        StartCoroutine(AnimateSlowDown());
    }

    public void SpeedUp()
    {
        // Same reset as SlowDown, so a speed-up replaces any slow-down still in progress.
        StopAllCoroutines();
        iTween.Stop(this.gameObject);
        StartCoroutine(AnimateSpeedUp());
    }

    public void Pause()
    {
        // Freezes only the iTween ramp; the waiting coroutine keeps counting.
        iTween.Pause(this.gameObject);
    }

    public void Resume()
    {
        iTween.Resume(this.gameObject);
    }

    private IEnumerator AnimateSlowDown()
    {
        CurrentToSlow();
        yield return new WaitForSeconds(SLOW_DURATION);
        SlowToNormal();
    }

    private IEnumerator AnimateSpeedUp()
    {
        CurrentToFast();
        yield return new WaitForSeconds(FAST_DURATION - TRANSITION_TIME);
        FastToNormal();
    }
    
    private void CurrentToSlow()
    {
        Transition(Time.timeScale, SLOW_SPEED);
    }

    private void CurrentToFast()
    {
        Transition(Time.timeScale, FAST_SPEED);
    }

    private void FastToNormal()
    {
        // Starts from the FAST_SPEED constant, not the current scale, because the 6.5-second wait
        // outlasts the one-second ramp up.
        Transition(FAST_SPEED, FULL_SPEED);
    }

    private void SlowToNormal()
    {
        Transition(SLOW_SPEED, FULL_SPEED);
    }

    private void Transition(float from, float to)
    {
        var args = new Hashtable();
        args.Add("from", from);
        args.Add("to", to);
        args.Add("time", TRANSITION_TIME);
        args.Add("easetype", "linear");
        // iTween finds TweenTime by name, so renaming that method silently stops the scale from
        // changing.
        args.Add("onupdate", "TweenTime");
        args.Add("onupdatetarget", this.gameObject);
        iTween.ValueTo(this.gameObject, args);
    }

    private void TweenTime(float time)
    {
        Time.timeScale = time;
    }
}
