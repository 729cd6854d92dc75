/*
 * Shows a character locked behind cumulative score, with a progress bar toward the threshold and
 * the threshold as text.
 */
using UnityEngine;

public class PointsLockedCharacterSelectorInitializer : CharacterSelectorInitializer {
  public UI2DSprite CharacterUI2DSprite;
	public UIProgressBar UIProgressBar;
  public UILabel UnlocksAtLabel;

  public override void Initialize(CharacterUI characterUI) {
    CharacterUI2DSprite.sprite2D = characterUI.CharacterSprite;
    UIProgressBar.value = BarPercentage(characterUI.UnlocksAt);
    UnlocksAtLabel.text = characterUI.UnlocksAt.ToString();
  }
  
  private float BarPercentage(float unlocksAt) {
    // Division is in float because unlocksAt is a float. For example, 300 points toward 1200 gives
    // 0.25.
    return PlayerSettings.Instance.CumulativeScore / unlocksAt;
  }
}
