/*
 * Found by tag and cached, it owns the score display: it adds points to the static
 * ScoreRepository.Score and refreshes the label after each change.
 */
using UnityEngine;

public class ScoreController : MonoBehaviour
{
    public UILabel ScoreLabel;

    private static ScoreController instance;
    public static ScoreController Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindWithTag("ScoreController").GetComponent<ScoreController>();
            }

            return instance;
        }
    }

    void Start()
    {
        // A static field keeps its value across scene loads, so it is zeroed here to drop a
        // previous run's points.
        ScoreRepository.Score = 0;
        UpdateLabel();
    }

    public void AddPoints(int points)
    {
        ScoreRepository.Score += points;
        UpdateLabel();
    }

    void UpdateLabel()
    {
        ScoreLabel.text = ScoreRepository.Score.ToString();
    }
}
