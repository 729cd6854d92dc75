// Stand-in for the UI toolkit's base widget: a tinted element of the interface.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;

    public void MarkAsChanged()
    {
    }
}
