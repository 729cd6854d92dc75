/*
 * Ends a run in two phases. First it cuts input, collisions, firing and score ticking and fades
 * the music out. Then, after WAIT_TIME, it records analytics, takes a screenshot, updates the
 * scores and changes the scene.
 */
using UnityEngine;
using System.Collections;

public class GameEnder : MonoBehaviour {
	private const float WAIT_TIME = 2.5f;
	public InputFilter InputFilter;
	public GameObject WeaponHolster;
	public BoxCollider BoxCollider;
	public GameAnalyticsRecorder GameAnalyticsRecorder;

	public void EndGame(string nextSceneName) {
		DisableInput();
		DisableCollisions();
		DisableFire();
		DisableScoreTicker();
		MusicPlayer.Instance.FadeOut();
		// The scoring and scene change wait WAIT_TIME (2.5 s) inside a coroutine on this object,
		// and they are lost if the object is destroyed first.
		StartCoroutine(WaitThenUpdateScoreAndEndScene(nextSceneName));
	}

	private void DisableInput() {
		this.InputFilter.enabled = false;
	}

	private void DisableCollisions() {
		BoxCollider.enabled = false;
	}

	private void DisableFire() {
		WeaponHolster.SetActive(false);
	}

	private void DisableScoreTicker() {
		ScoreTicker.Instance.Stop();
	}

	public IEnumerator WaitThenUpdateScoreAndEndScene(string nextSceneName) {
		yield return new WaitForSeconds(WAIT_TIME);
		GameAnalyticsRecorder.Record();
		DeathScreenshotRepository.LastScreenshotPath = ScreenshotFactory.Create();
		// The high score updates only for rules that have a local high-score key, but cumulative
		// score and play count increment on every run.
		if(GameOptions.GameRules.SupportsHighScore) {
			ScoreRepository.UpdateHighScoreIfNecessary();
		}

		PlayerSettings.Instance.IncrementCumulativeScore(ScoreRepository.Score);
		PlayerSettings.Instance.IncrementNumberOfPlays();
		TransitionToScene(nextSceneName);
	}

	public void TransitionToScene(string nextSceneName) {
		SceneTransitioner.Instance.TransitionTo(nextSceneName);
	}
}
