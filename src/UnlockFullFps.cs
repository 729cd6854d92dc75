/*
 * On Start, asks Unity to target 60 frames per second application-wide.
 */
using UnityEngine;

public class UnlockFullFps : MonoBehaviour
{
    void Start()
    {
        Application.targetFrameRate = 60;
    }
}
