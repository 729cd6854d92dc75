/*
 * Shakes Target in local space with iTween by Magnitude on x and y, optionally looping ping-pong,
 * and snaps it back to its starting position when done.
 */
using UnityEngine;
using System.Collections;

public class GameObjectShaker : MonoBehaviour {
	public GameObject Target;
	public float Magnitude = 2f;
	public float AnimationTime = 0.25f;
	public bool Looping;

	private Vector3 startPosition;

	/// <summary>
	/// The position is captured once at Start, so ResetPosition also undoes any later move of
	/// Target.
	/// </summary>
	void Start() {
		startPosition = Target.transform.localPosition;
	}

	public void Shake() {
		Hashtable args = new Hashtable();
		args.Add("x", Magnitude);
		args.Add("y", Magnitude);
		args.Add("time", AnimationTime);
		args.Add("islocal", true);
		if(Looping) {
			args.Add("looptype", "pingpong");
		}
		args.Add("oncomplete", "ResetPosition");
		// The completion message is sent to this object, which holds ResetPosition, and not to
		// Target.
		args.Add("oncompletetarget", gameObject);
		iTween.ShakePosition(Target, args);
	}

	public void ResetPosition() {
		Target.transform.localPosition = startPosition;
	}
}
