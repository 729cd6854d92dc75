/*
 * On press, resets the home window registry if DontShowLastOpenWindow is set, then transitions to
 * the Home scene.
 */
using UnityEngine;

public class OnSelectGotoHome : MonoBehaviour
{
    const string SCENE = "Home";

    public bool DontShowLastOpenWindow = false;

    public void OnSelect(bool pressed)
    {
        if (pressed) {
            if (DontShowLastOpenWindow) {
                HomeOptions.WindowRegistry.Reset();
            }

            SceneTransitioner.Instance.TransitionTo(SCENE);
        }
    }
}
