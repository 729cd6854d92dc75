/*
 * Keeps the fountain limiter's count in step with this object's life, registering on Start and
 * unregistering on destroy.
 */
using UnityEngine;

public class FountainLifespanRecorder : MonoBehaviour {
	void Start() {
		FountainLimiter.Instance.RegisterFountain();
	}

	void OnDestroy() {
		try {
			FountainLimiter.Instance.UnregisterFountain();
		} catch (System.NullReferenceException exception) {
			Debug.Log("If the fountain limiter has been destroyed, there's no need to unregister a fountain anymore: " + exception);
		}
	}
}
