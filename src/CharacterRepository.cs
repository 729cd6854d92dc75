/*
 * Holds the configured characters, is found by tag and cached, and looks them up by type.
 */
using System.Linq;
using UnityEngine;

public class CharacterRepository : MonoBehaviour
{
    public Character[] Characters;

    private static CharacterRepository instance;
    public static CharacterRepository Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindWithTag("CharacterRepository").GetComponent<CharacterRepository>();
            }

            return instance;
        }
    }

    public Character Find(CharacterType characterType)
    {
        // Single throws when no character or more than one character has this type, so each type
        // must appear exactly once in Characters.
        return Characters.Single(character => character.CharacterType == characterType);
    }
}
