/*
 * Tag-located, cached singleton that lets any code trigger the hit pause by running its configured
 * action.
 */
using UnityEngine;

public class HitPauser : MonoBehaviour {
	public ActionBase HitPauseAction;

	private static HitPauser instance;

	public static HitPauser Instance {
		get {
			if(instance == null) {
				instance = GameObject.FindWithTag("HitPauser").GetComponent<HitPauser>();
			}
			return instance;
		}
	}

	public void HitPause() {
		HitPauseAction.Act();
	}
}
