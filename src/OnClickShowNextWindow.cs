/*
 * Asks the navigation controller to show the next window when clicked.
 */
using UnityEngine;

public class OnClickShowNextWindow : MonoBehaviour
{
    public NavigationController NavigationController;

    void OnClick()
    {
        NavigationController.ShowNext();
    }
}
