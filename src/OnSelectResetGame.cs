/*
 * On press, resets all player settings.
 */
using UnityEngine;

public class OnSelectResetGame : MonoBehaviour
{
	public void OnSelect(bool pressed)
	{
        if (pressed) {
            PlayerSettings.Instance.Reset();
        }
    }
}
