/*
 * Sends one play's summary to analytics: time since level load, score, character, fireball and
 * kill counts, and game mode.
 */
using UnityEngine;

public class GameAnalyticsRecorder : MonoBehaviour {
	public void Record() {
		// The value is in milliseconds and the cast truncates, so 12.3456 seconds is sent as
		// 12345.
		Analytics.gua.sendUserTimingHit("play", "time", (int)(Time.timeSinceLevelLoad * 1000), "playElapsedTime");
		Analytics.gua.sendEventHit("play", "score", null, ScoreRepository.Score);
		Analytics.gua.sendEventHit("play", "character", GameOptions.CharacterType.ToString(), -1);
		Analytics.gua.sendEventHit("play", "fireballCount", null, GameStatisticsRepository.Instance.FireballCount);
		Analytics.gua.sendEventHit("play", "enemiesKilledCount", null, GameStatisticsRepository.Instance.EnemiesKilledCount);
		Analytics.gua.sendEventHit("play", "gameMode", GameOptions.GameRules.Name, -1);
	}
}
