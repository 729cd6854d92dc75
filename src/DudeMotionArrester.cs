/*
 * Brings the dude to a halt by tweening the propeller's forward speed from its current value to
 * zero over two seconds with an ease-in-out quad curve.
 */
using System.Collections;
using UnityEngine;

public class DudeMotionArrester : MonoBehaviour
{
    const float STOP_SPEED = 0f;
    const float STOP_TIME = 2f;
    public Propeller Propeller;

    public void SlowToStop()
    {
        Hashtable tweenValues = new Hashtable();
        tweenValues.Add("from", Propeller.ForwardSpeed);
        tweenValues.Add("to", STOP_SPEED);
        tweenValues.Add("time", STOP_TIME);
        tweenValues.Add("easetype", "easeinoutquad");
        // iTween calls TweenForwardSpeed by name on this gameObject, so renaming that method stops
        // the slowdown.
        tweenValues.Add("onupdate", "TweenForwardSpeed");
        tweenValues.Add("onupdatetarget", gameObject);

        iTween.ValueTo(gameObject, tweenValues);
    }

    void TweenForwardSpeed(float speed)
    {
        Propeller.ForwardSpeed = speed;
    }
}
