/*
 * On Start, fades the instruction label in, starts fading it out after two seconds, and destroys
 * the object at four seconds, so the two-second fade-out finishes just as the object is destroyed.
 */
using UnityEngine;
using System.Collections;

public class InstructionsDisplayer : MonoBehaviour {
	private const float FADE_OUT_DELAY = 2f;
	private const float DESTROY_DELAY = 4f;
	public LabelFader LabelFader;

	private void Start() {
		this.LabelFader.FadeIn();
		StartCoroutine(WaitThenFadeOut());
		Destroy(gameObject, DESTROY_DELAY);
	}

	private IEnumerator WaitThenFadeOut() {
		yield return new WaitForSeconds(FADE_OUT_DELAY);
		this.LabelFader.FadeOut();
	}
}
