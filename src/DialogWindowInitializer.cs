/*
 * Writes the dialog message into the window's label.
 */
using UnityEngine;

public class DialogWindowInitializer : MonoBehaviour
{
    public UILabel UILabel;

    public void Initialize(string message)
    {
        UILabel.text = message;
    }
}
