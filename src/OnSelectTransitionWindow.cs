/*
 * On press, asks the navigation controller to transition to the target window.
 */
using UnityEngine;

public class OnSelectTransitionWindow : MonoBehaviour
{
    public WindowTransitioner TargetWindow;
    public NavigationController NavigationController;

    void OnSelect(bool pressed)
    {
        if (pressed) {
            NavigationController.TransitionTo(TargetWindow);
        }
    }
}
