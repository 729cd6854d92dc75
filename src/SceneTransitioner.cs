/*
 * Scene loader found by the SceneTransitioner tag and cached on first use; TransitionTo loads the
 * named scene immediately.
 */
using UnityEngine;

public class SceneTransitioner : MonoBehaviour
{
    private static SceneTransitioner instance;
    public static SceneTransitioner Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindWithTag("SceneTransitioner").GetComponent<SceneTransitioner>();
            }

            return instance;
        }
    }

    public void TransitionTo(string sceneName)
    {
        Application.LoadLevel(sceneName);
    }
}
