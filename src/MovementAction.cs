/*
 * Action that tweens this object to TargetPosition in local space with iTween, using the
 * configured duration and ease.
 */
using UnityEngine;
using System.Collections;

public class MovementAction : ActionBase
{
    public Vector3 TargetPosition;
    public float AnimationTime;

    /// <summary>
    /// An iTween ease name passed through as a string; the default eases in and out quadratically.
    /// </summary>
    public string EaseType = "easeInOutQuad";

    public override void Act()
    {
        var moveHash = new Hashtable();
        moveHash.Add("position", TargetPosition);
        moveHash.Add("time", AnimationTime);
        moveHash.Add("easetype", EaseType);
        moveHash.Add("islocal", true);

        iTween.MoveTo(gameObject, moveHash);
    }
}
