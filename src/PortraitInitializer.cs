using UnityEngine;

public class PortraitInitializer : MonoBehaviour {
	public UI2DSprite UI2DSprite;

  /// <summary>
  /// Uses the rules' override portrait, else the selected character's. MarkAsChanged makes NGUI redraw the widget with the
  /// new sprite.
  /// </summary>
  void Start() {
    UI2DSprite.sprite2D = PortraitSprite;
    UI2DSprite.MarkAsChanged();
  }
  
  private Sprite PortraitSprite {
    get {
      return SpriteResourceLoader.Load(SpriteName);
    }
  }
  
  private string SpriteName {
    get {
      if (GameOptions.GameRules.HasOverridePortraitSpriteName) {
        return GameOptions.GameRules.OverridePortraitSpriteName;
      } else {
        return GameOptions.Character.PortraitSpriteName;
      }
    }
  }
}
