/*
 * On press, unlocks every quest in the player settings.
 */
using UnityEngine;

public class OnSelectUnlockAllQuests : MonoBehaviour
{
    void OnSelect(bool pressed)
    {
        if (pressed) {
            PlayerSettings.Instance.UnlockAllQuests();
        }
    }
}
