/*
 * On press, runs the configured action.
 */
using UnityEngine;

public class OnSelectTrigger : MonoBehaviour
{
    public ActionBase Action;

    void OnSelect(bool pressed)
    {
        if (pressed) {
            Action.Act();
        }
    }
}
