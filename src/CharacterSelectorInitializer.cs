/*
 * Base for selector components that set themselves up from one CharacterUI entry.
 */
using UnityEngine;

public abstract class CharacterSelectorInitializer : MonoBehaviour
{
    public abstract void Initialize(CharacterUI characterUI);
}
