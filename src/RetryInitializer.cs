/*
 * Sets up the end-of-run screen on Start. It reports the score to the leaderboard when the rules
 * support one and writes the score into every score label. It then activates exactly one of two
 * layouts. The high-score layout shows when the score equals the stored high score; otherwise the
 * standard layout shows the high score as text.
 */
using UnityEngine;

public class RetryInitializer : MonoBehaviour {
  public UILabel[] ScoreLabels;
  public UILabel HighScoreLabel;
  public GameObject StandardLayout, HighScoreLayout;
  public SocialScoreReporter SocialScoreReporter;

  void Start () {
    if (GameOptions.GameRules.SupportsGameCenterLeaderboard) {
      SocialScoreReporter.Report(ScoreRepository.Score);
    }
    SetScoreLabels();

    if (ShouldShowHighScoreLayout) {
      RenderHighScoreLayout();
    } else {
      RenderStandardLayout();
    }
  }

  private void SetScoreLabels() {
    foreach (var scoreLabel in ScoreLabels) {
      scoreLabel.text = ScoreRepository.Score.ToString();
    }
  }
  
  private void RenderHighScoreLayout() {
    HighScoreLayout.SetActive(true);
  }
  
  private void RenderStandardLayout() {
    HighScoreLabel.text = "HIGH SCORE " + ScoreRepository.HighScore.ToString();
    StandardLayout.SetActive(true);
  }
  
  private bool ShouldShowHighScoreLayout {
    get {
      // Equality also matches ties. For example, a score of 40 against a high score of 40, or 0
      // against 0, shows the high-score layout.
      return ScoreRepository.Score == ScoreRepository.HighScore;
    }
  }
}
