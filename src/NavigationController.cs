/*
 * Shows one window of a group and hides the rest. TransitionTo records the shown window's name in
 * HomeOptions.WindowRegistry under this object's name, so the parameterless Initialize can reopen
 * it later. ShowNext and ShowPrev step through Windows in array order and wrap around.
 */
using System;
using UnityEngine;

public class NavigationController : MonoBehaviour
{
    public WindowTransitioner[] Windows;

    WindowTransitioner currentWindow;

    public void Initialize()
    {
        if (HomeOptions.WindowRegistry.Exists(Group))
        {
            Open(WindowNamed(HomeOptions.WindowRegistry.Find(Group)));
        }
        else
        {
            // With no saved window for this group, the first entry opens.
            Open(Windows[0]);
        }
    }

    public void Initialize(WindowTransitioner window)
    {
        Open(window);
    }

    /// <summary>
    /// currentWindow must already be set by one of the Initialize overloads.
    /// </summary>
    public void TransitionTo(WindowTransitioner window)
    {
        currentWindow.Hide();
        window.Show();
        currentWindow = window;
        HomeOptions.WindowRegistry.Register(Group, window.gameObject.name);
    }

    public void ShowNext()
    {
        TransitionTo(Windows[(CurrentIndex + 1) % Windows.Length]);
    }

    public void ShowPrev()
    {
        // Adding Length keeps the index non-negative: with 3 windows at index 0, (0 - 1 + 3) % 3
        // gives 2.
        TransitionTo(Windows[(CurrentIndex - 1 + Windows.Length) % Windows.Length]);
    }

    /// <summary>
    /// Unlike TransitionTo, opening does not record the window in the registry.
    /// </summary>
    void Open(WindowTransitioner window)
    {
        foreach (WindowTransitioner other in Windows)
        {
            if (other != window)
            {
                other.Hide();
            }
        }

        window.Show();
        currentWindow = window;
    }

    string Group
    {
        get
        {
            return gameObject.name;
        }
    }

    int CurrentIndex
    {
        get
        {
            return Array.IndexOf(Windows, currentWindow);
        }
    }

    WindowTransitioner WindowNamed(string name)
    {
        return Array.Find(Windows, window => window.gameObject.name == name);
    }
}
