/*
 * Action that destroys the assigned Target object.
 */
using UnityEngine;

public class DestroyAction : ActionBase
{
    public GameObject Target;

    public override void Act()
    {
        Destroy(Target);
    }
}
