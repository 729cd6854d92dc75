/*
 * On press, stores the chosen character type globally and sends OnCharacterSelect up the
 * hierarchy, where a handler such as the post-select transition can react.
 */
using UnityEngine;

public class OnSelectSetCharacter : MonoBehaviour 
{
	public CharacterType CharacterType;
	
	public void OnSelect(bool pressed)
	{
        if (pressed) {
			GameOptions.CharacterType = CharacterType;
			SendMessageUpwards("OnCharacterSelect", null);
		}
	}
}
