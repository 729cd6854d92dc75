/*
 * Animates the renderer's color between two colors with iTween over AnimationTime, easing in and
 * out.
 */
using UnityEngine;
using System.Collections;

public class RecolorAction : ActionBase {
  public Color StartColor, EndColor;
  public float AnimationTime = 2f;

  public override void Act() {
    Transition(StartColor, EndColor);
  }
  
	public void Transition(Color from, Color to) {
    var hash = new Hashtable();
    hash.Add("from", from);
    hash.Add("to", to);
    hash.Add("time", AnimationTime);
    hash.Add("easetype", "easeInOutQuad");
    // iTween calls TweenColor by name on the onupdatetarget object each step, so the method can
    // stay private, but renaming it breaks the tween without a compile error.
    hash.Add("onupdate", "TweenColor");
    hash.Add("onupdatetarget", gameObject);
    iTween.ValueTo(gameObject, hash);
  }

  private void TweenColor(Color color) {
    // Reading renderer.material gives this renderer its own material instance, so other objects
    // sharing the material keep their color.
    renderer.material.color = color;
  }
}
