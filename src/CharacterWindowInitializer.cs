/*
 * Rebuilds the character selection grid with one selector per CharacterUI entry. Each selector
 * uses an unlocked, points-locked or purchase-locked prefab, chosen by the player's progress.
 */
using System.Collections.Generic;
using UnityEngine;

public class CharacterWindowInitializer : WindowInitializer
{
    public CharacterUI[] Characters;
    public Transform Grid;

    List<GameObject> selectors = new List<GameObject>();

    public override void Initialize()
    {
        // Destroys the selectors from the previous call, so repeated initialization does not stack
        // duplicates in the grid.
        foreach (GameObject selector in selectors)
        {
            Destroy(selector);
        }
        selectors.Clear();

        foreach (CharacterUI characterUI in Characters)
        {
            GameObject selector = Instantiate(SelectorPrefab(characterUI)) as GameObject;
            selector.transform.parent = Grid;
            selector.GetComponent<CharacterSelectorInitializer>().Initialize(characterUI);
            selectors.Add(selector);
        }
    }

    GameObject SelectorPrefab(CharacterUI characterUI)
    {
        // Unlocked characters share one prefab whatever their unlock kind. Among locked ones,
        // every kind other than Points gets the purchase prefab.
        if (IsUnlocked(characterUI))
        {
            return HomePrefabRepository.Instance.UnlockedCharacterSelectorPrefab;
        }

        if (characterUI.UnlockType == CharacterUnlockType.Points)
        {
            return HomePrefabRepository.Instance.PointsLockedCharacterSelectorPrefab;
        }

        return HomePrefabRepository.Instance.PurchaseLockedCharacterSelectorPrefab;
    }

    bool IsUnlocked(CharacterUI characterUI)
    {
        if (characterUI.UnlockType == CharacterUnlockType.Points)
        {
            // Reaching the threshold exactly unlocks: with UnlocksAt 500, a cumulative score of
            // 500 passes.
            return PlayerSettings.Instance.CumulativeScore >= characterUI.UnlocksAt;
        }

        // Other characters are unlocked by an outfit recorded under their CharacterType's enum
        // name.
        return PlayerSettings.Instance.HasUnlockedOutfit(characterUI.CharacterType.ToString());
    }
}
