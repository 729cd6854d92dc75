using UnityEngine;
using System.Collections;

/// <summary>
/// Tweens a UILabel's color between the two configured colors over two seconds, using iTween's
/// ValueTo with quadratic easing.
/// </summary>
public class LabelFader : MonoBehaviour {
	private const float ANIMATION_TIME = 2f;
	public UILabel UILabel;
	public Color FadeInColor;
	public Color FadeOutColor;

	public void FadeOut() {
		Transition(FadeInColor, FadeOutColor);
	}

	public void FadeIn() {
		Transition(FadeOutColor, FadeInColor);
	}

	public void Transition(Color from, Color to) {
		Hashtable args = new Hashtable();
		args.Add("from", from);
		args.Add("to", to);
		args.Add("time", ANIMATION_TIME);
		args.Add("easetype", "easeinoutquad");
		// iTween calls TweenColor by name on this object at each update, so the private method
		// must keep that name and signature.
		args.Add("onupdate", "TweenColor");
		args.Add("onupdatetarget", gameObject);
		iTween.ValueTo(gameObject, args);
	}

	private void TweenColor(Color color) {
		UILabel.color = color;
	}
}
