/*
 * Shows the target while the control is pressed and hides it when the press is released.
 */
using UnityEngine;

public class OnDownShowGameObject : MonoBehaviour
{
    public GameObject Target;

    void OnPress(bool isDown)
    {
        Target.SetActive(isDown);
    }
}
