/*
 * Handles the OnCharacterSelect message by running the action picked by the static post-select
 * setting, either the endless-load action or the quests-load action.
 */
using UnityEngine;

public class OnCharacterSelectTransitionToNextScreen : MonoBehaviour
{
    public ActionBase LoadEndlessAction;
    public ActionBase LoadQuestsAction;

    public void OnCharacterSelect()
    {
        Action.Act();
    }

    ActionBase Action {
        get {
            // Any value other than LoadEndless, including an unset default, falls back to the
            // quests action.
            switch (CharacterWindowOptions.OnSelectAction) {
                case CharacterWindowOptions.PostSelectAction.LoadEndless:
                    return LoadEndlessAction;
                case CharacterWindowOptions.PostSelectAction.LoadQuests:
                    return LoadQuestsAction;
                default:
                    return LoadQuestsAction;
            }
        }
    }
}
