/*
 * Action that shows its Message through the shared DialogDisplayer.
 */
using UnityEngine;

public class DialogDisplayAction : ActionBase
{
    public string Message = string.Empty;

    public override void Act()
    {
        DialogDisplayer.Instance.Display(Message);
    }
}
