/*
 * Posts a score to the current game rules' leaderboard and logs whether it succeeded.
 */
using UnityEngine;

public class SocialScoreReporter : MonoBehaviour
{
    public void Report(int score)
    {
        Social.ReportScore(score, GameOptions.GameRules.GameCenterLeaderboardId, success => Debug.Log("Score reported: " + success));
    }
}
