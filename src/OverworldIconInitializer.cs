/*
 * Sets up a level's overworld icon. It picks a locked, completed or new sprite from saved
 * progress, removes the collider of locked icons, and merges the level's settings into the icon's
 * game rules selector.
 */
using UnityEngine;

public class OverworldIconInitializer : MonoBehaviour
{
    const string LOCKED_SPRITE_NAME = "LockOverworldIcon";
    const string OLD_SPRITE_NAME = "EmptyIcon";
    const string NEW_SPRITE_NAME = "FireballOverworldIcon";

    public OnSelectSetGameRules OnSelectSetGameRules;
    public BoxCollider BoxCollider;
    public UISprite UISprite;

    public void Initialize(Level level)
    {
        var isUnlocked = IsUnlocked(level);
        // Locked wins over completed, so a completed level that is locked shows LockOverworldIcon.
        // An unlocked completed level shows EmptyIcon, and an unlocked uncompleted one shows
        // FireballOverworldIcon.
        UISprite.spriteName = SpriteName(isUnlocked, HasCompleted(level));

        DisableClicksIfNecessary(isUnlocked);

        // This merge also runs for locked levels.
        OnSelectSetGameRules.MergeLevelSpecificRules(level);
    }

    string SpriteName(bool isUnlocked, bool hasCompleted)
    {
        if (!isUnlocked) {
            return LOCKED_SPRITE_NAME;
        } else if (hasCompleted) {
            return OLD_SPRITE_NAME;
        } else {
            return NEW_SPRITE_NAME;
        }
    }

    bool IsUnlocked(Level level)
    {
        // The always-unlocked flag short-circuits the check, so saved progress is read only for
        // other levels.
        return level.IsAlwaysUnlocked
            || PlayerSettings.Instance.IsLevelUnlocked(level.Name);
    }

    bool HasCompleted(Level level)
    {
        return PlayerSettings.Instance.HasCompletedLevel(level.Name);
    }

    void DisableClicksIfNecessary(bool isUnlocked)
    {
        if (!isUnlocked) {
            // With the collider gone, the locked icon can no longer be hit by clicks, so it cannot
            // select its rules.
            Destroy(BoxCollider);
        }
    }
}
