/*
 * On Start, shows the configured title and the stored high score for HighScoreKey in two labels.
 */
using UnityEngine;

public class HighScoreDisplayer : MonoBehaviour {
	public UILabel TitleLabel;
	public UILabel ScoreLabel;
	public string Title;
	public string HighScoreKey;

	void Start () {
		TitleLabel.text = Title;
		ScoreLabel.text = PlayerSettings.Instance.HighScore(HighScoreKey).ToString();
	}
}
