using UnityEngine;

public class MousePointerHider : MonoBehaviour
{
    /// <summary>
    /// Both hooks set the cursor to visible.
    /// </summary>
    void Start()
    {
        Screen.showCursor = true;
    }

    void OnDestroy()
    {
        Screen.showCursor = true;
    }
}
