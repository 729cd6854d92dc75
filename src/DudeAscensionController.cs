/*
 * Finishes a level. It accelerates the dude, unlocks each level named in GameRules.NextLevelNames,
 * marks the current level complete, flashes the screen and ends the game toward the completion
 * scene.
 */
using UnityEngine;

public class DudeAscensionController : MonoBehaviour
{
    public ActionBase DudeAccelerationAction;

    public GameEnder GameEnder;

    public void Ascend()
    {
        DudeAccelerationAction.Act();

        // Progress is recorded before EndGame is called.
        UnlockNextLevels();
        MarkLevelAsCompleted();
        ScreenFlasher.Instance.Flash();

        GameEnder.EndGame(GameOptions.GameRules.SceneAfterComplete);
    }

    void UnlockNextLevels()
    {
        foreach (string levelName in GameOptions.GameRules.NextLevelNames)
        {
            PlayerSettings.Instance.UnlockLevel(levelName);
        }
    }

    void MarkLevelAsCompleted()
    {
        PlayerSettings.Instance.CompleteLevel(GameOptions.GameRules.LevelToComplete);
    }


    private static DudeAscensionController instance;
    public static DudeAscensionController Instance
    {
        get
        {
            if (instance == null)
            {
                // Found on the object tagged Dolly, which also holds the death controller.
                instance = GameObject.FindWithTag("Dolly").GetComponent<DudeAscensionController>();
            }

            return instance;
        }
    }
}
