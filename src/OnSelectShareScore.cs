/*
 * On press, shares the stored score together with the path of the last death screenshot.
 */
using UnityEngine;

public class OnSelectShareScore : MonoBehaviour
{
    public ScoreSharer ScoreSharer;

    public void OnSelect(bool pressed)
    {
        if (pressed) {
            ScoreSharer.Share(ScoreRepository.Score, DeathScreenshotRepository.LastScreenshotPath);
        }
    }
}
