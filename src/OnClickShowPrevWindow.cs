/*
 * Asks the navigation controller to show the previous window when clicked.
 */
using UnityEngine;

public class OnClickShowPrevWindow : MonoBehaviour
{
    public NavigationController NavigationController;

    void OnClick()
    {
        NavigationController.ShowPrev();
    }
}
