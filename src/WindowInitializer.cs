/*
 * Base for window-preparing components; each concrete subclass must supply Initialize.
 */
using UnityEngine;

public abstract class WindowInitializer : MonoBehaviour
{
    public abstract void Initialize();
}
