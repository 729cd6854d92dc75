/*
 * Holds the current run's score and compares it with the saved high score for the active
 * GameOptions.GameRules.
 */
using UnityEngine;

public static class ScoreRepository
{
    public static int Score;

    public static int HighScore
    {
        get { return PlayerSettings.Instance.HighScore(GameOptions.GameRules); }
    }

    public static void UpdateHighScoreIfNecessary()
    {
        // Only a strictly higher score is saved; a tie changes nothing.
        if (Score > HighScore)
        {
            PlayerSettings.Instance.SetHighScore(GameOptions.GameRules, Score);
        }
    }
}
