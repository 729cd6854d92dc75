/*
 * Starts the referenced music player as soon as the scene starts.
 */
using UnityEngine;

public class InitialMusicPlayer : MonoBehaviour {
	public MusicPlayer MusicPlayer;

	void Start () {
		MusicPlayer.Play();
	}
}
