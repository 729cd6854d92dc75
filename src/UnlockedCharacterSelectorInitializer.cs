/*
 * Fills one selector entry from a CharacterUI. The character type goes to the select handler, the
 * sprite to the image, and the colorizer styles the entry.
 */
using UnityEngine;

public class UnlockedCharacterSelectorInitializer : CharacterSelectorInitializer
{
	public OnSelectSetCharacter OnSelectSetCharacter;
	public UI2DSprite CharacterUI2DSprite;
	public CharacterSelectorColorizer CharacterSelectorColorizer;
	
	/// <summary>
	/// All three referenced components must be assigned, or this throws at the first missing one.
	/// </summary>
	public override void Initialize(CharacterUI characterUI)
	{
		OnSelectSetCharacter.CharacterType = characterUI.CharacterType;
		CharacterUI2DSprite.sprite2D = characterUI.CharacterSprite;
		CharacterSelectorColorizer.Colorize(characterUI);
	}
}
