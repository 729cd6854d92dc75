/*
 * Scene-wide counter of live fountains, found by tag on first use and cached, that reports when
 * too many are active.
 */
using UnityEngine;

public class FountainLimiter : MonoBehaviour {
	private const int BLOOD_LIMIT = 5;

	private static FountainLimiter instance;

	private int FountainCount;

	public static FountainLimiter Instance {
		get {
			if(instance == null) {
				instance = GameObject.FindWithTag("FountainLimiter").GetComponent<FountainLimiter>();
			}
			return instance;
		}
	}

	void Start() {
		FountainCount = 0;
	}

	public void RegisterFountain() {
		FountainCount++;
	}

	public void UnregisterFountain() {
		FountainCount--;
	}

	/// <summary>
	/// The check is strict, so five registered fountains give false and six give true.
	/// </summary>
	public bool IsCapped() {
		return FountainCount > BLOOD_LIMIT;
	}
}
