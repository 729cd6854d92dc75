/*
 * Action that hides the window through its WindowTransitioner.
 */
using UnityEngine;

public class DismissWindowAction : ActionBase
{
    public WindowTransitioner WindowTransitioner;

    public override void Act()
    {
        WindowTransitioner.Hide();
    }
}
