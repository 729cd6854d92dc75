/*
 * On press, transitions to the scene named CHEATS.
 */
using UnityEngine;

public class OnSelectLoadCheats : MonoBehaviour
{
    public const string SCENE_NAME = "CHEATS";

    void OnSelect(bool pressed)
    {
        if (pressed) {
            SceneTransitioner.Instance.TransitionTo(SCENE_NAME);
        }
    }
}
