/*
 * Opens the share sheet with a boast message containing the score, plus the screenshot path.
 */
using UnityEngine;

public class ScoreSharer : MonoBehaviour
{
    public void Share(int score, string screenshotPath)
    {
        ShareSheet.Share(ShareText(score), screenshotPath);
    }

    string ShareText(int score)
    {
        return "I just scored " + score + " points! Can you beat me?";
    }
}
