/*
 * On Start, initializes social services, then passes the loading of the Home scene as the callback
 * to the config update.
 */
using UnityEngine;

public class LaunchSceneInitializer : MonoBehaviour {
	private const string NEXT_SCENE = "Home";
	public SocialInitializer SocialInitializer;
	public AppConfigUpdater AppConfigUpdater;

	// Use this for initialization
	void Start () {
		this.SocialInitializer.Initialize();
	    AppConfigUpdater.UpdateConfig(LoadNextScene);
	}

	void LoadNextScene() {
		Application.LoadLevel(NEXT_SCENE);
	}
}
