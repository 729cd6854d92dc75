/*
 * On press, makes the auto-transitioner skip ahead.
 */
using UnityEngine;

public class OnSelectSkipAutoTransition : MonoBehaviour
{
	public void OnSelect(bool pressed)
	{
        if (pressed) {
            AutoTransitioner.Instance.Skip();
        }
    }
}
