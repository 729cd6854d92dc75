/*
 * Holds per-run fireball and kill counts in public fields; the instance is found by tag on first
 * Instance access and then cached.
 */
using UnityEngine;

public class GameStatisticsRepository : MonoBehaviour {
	public int FireballCount;
	public int EnemiesKilledCount;

	private static GameStatisticsRepository instance;

	private void RecordLengthOfPlay () {
		// Unlike GameAnalyticsRecorder, this sends whole seconds, not milliseconds.
		Analytics.gua.sendUserTimingHit("play", "time", (int)Time.timeSinceLevelLoad, "playElapsedTime");
	}

	public static GameStatisticsRepository Instance {
		get {
			if(instance == null) {
				instance = GameObject.FindWithTag("GameStatisticsRepository").GetComponent<GameStatisticsRepository>();
			}
			return instance;
		}
	}
}
