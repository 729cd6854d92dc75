/*
 * Action that rotates its own GameObject to TargetRotation over AnimationTime seconds using
 * iTween.
 */
using UnityEngine;

public class iTweenRotationAction : ActionBase
{
    public Vector3 TargetRotation;
    public float AnimationTime = 1f;

    public override void Act()
    {
        iTween.RotateTo(gameObject, TargetRotation, AnimationTime);
    }
}
