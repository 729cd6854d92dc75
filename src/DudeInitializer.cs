/*
 * At Start, initializes the character model, then uses its Character to set up the animation,
 * equip the standard cannon and set forward speed from GameRules.
 */
using UnityEngine;

public class DudeInitializer : MonoBehaviour
{
    public SlotSwapper WeaponSwapper;
    public Propeller Propeller;
    public CharacterModel CharacterModel;
    public DudeAnimator DudeAnimator;

    void Start()
    {
        CharacterModel.Initialize();

        // Character is read only after CharacterModel.Initialize has run.
        Character character = CharacterModel.Character;

        DudeAnimator.Initialize(character);
        WeaponSwapper.Swap(character.StandardCannonPrefab);
        Propeller.Initialize(GameOptions.GameRules.ForwardSpeed);
    }
}
