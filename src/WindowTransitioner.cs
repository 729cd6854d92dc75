/*
 * Shows a window by activating its GameObject and then running the optional WindowInitializer, so
 * the window is already active when it initializes; Hide only deactivates.
 */
using UnityEngine;

public class WindowTransitioner : MonoBehaviour
{
    public WindowInitializer WindowInitializer;

    public void Show()
    {
        gameObject.SetActive(true);

        if (WindowInitializer != null)
        {
            WindowInitializer.Initialize();
        }
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
