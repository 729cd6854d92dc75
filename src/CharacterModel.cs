/*
 * Holds the character chosen in GameOptions, captured when Initialize is called.
 */
using UnityEngine;

public class CharacterModel : MonoBehaviour
{
    public Character Character { get; private set; }

    public void Initialize()
    {
        Character = GameOptions.Character;
    }
}
