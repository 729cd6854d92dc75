/*
 * Shows a dialog in two steps: it writes the message into the window's label, then tells the
 * window's transitioner to show it.
 */
using UnityEngine;

public class DialogDisplayer : MonoBehaviour
{
    public DialogWindowInitializer DialogWindowInitializer;
    public WindowTransitioner WindowTransitioner;

    private static DialogDisplayer instance;
    public static DialogDisplayer Instance
    {
        get
        {
            // The first access finds the object tagged DialogDisplayer, and later accesses reuse
            // the cached component.
            if (instance == null)
            {
                instance = GameObject.FindWithTag("DialogDisplayer").GetComponent<DialogDisplayer>();
            }

            return instance;
        }
    }

    public void Display(string message)
    {
        DialogWindowInitializer.Initialize(message);
        WindowTransitioner.Show();
    }
}
