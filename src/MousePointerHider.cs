using UnityEngine;

public class MousePointerHider : MonoBehaviour
{
    /// <summary>
    /// Hides the cursor while the scene runs and shows it again when the object goes.
    /// </summary>
    void Start()
    {
        Screen.showCursor = false;
    }

    void OnDestroy()
    {
        Screen.showCursor = true;
    }
}
