/*
 * Starts the game scene's global systems in a fixed order: themes, object pool, horizon chunks,
 * then music selection before playback.
 */
using UnityEngine;

public class GameGlobalInitializer : MonoBehaviour {
	public ThemeRepository ThemeRepository;
	public HorizonRegenerator HorizonRegenerator;
	public MusicSelector MusicSelector;
	public MusicPlayer MusicPlayer;
	public ObjectPool ObjectPool;

	public void Initialize() {
		ThemeRepository.Initialize();
		ObjectPool.Initialize();
		HorizonRegenerator.Initialize();
		MusicSelector.SelectMusic();
		MusicPlayer.Play();
	}
}
