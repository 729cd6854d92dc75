/*
 * On press, transitions to the Credits scene.
 */
using UnityEngine;

public class OnSelectLoadCredits : MonoBehaviour
{
    public const string CREDITS_SCENE = "Credits";

    void OnSelect(bool pressed)
    {
        if (pressed) {
            SceneTransitioner.Instance.TransitionTo(CREDITS_SCENE);
        }
    }
}
