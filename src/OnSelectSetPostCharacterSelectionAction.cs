/*
 * On press, stores the post-select action that OnCharacterSelectTransitionToNextScreen later
 * reads.
 */
using UnityEngine;

public class OnSelectSetPostCharacterSelectionAction : MonoBehaviour
{
	public CharacterWindowOptions.PostSelectAction PostSelectAction;

    void OnSelect(bool pressed)
	{
        if (pressed) {
			CharacterWindowOptions.OnSelectAction = PostSelectAction;
		}
	}
}
