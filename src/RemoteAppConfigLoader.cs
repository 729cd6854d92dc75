/*
 * Downloads a config file in a coroutine and saves the text to AppConfigCache when the request has
 * no error; otherwise it logs the error. onComplete runs in both cases, so callers continue even
 * when the download fails.
 */
using System;
using System.Collections;
using UnityEngine;

public class RemoteAppConfigLoader : MonoBehaviour {
	
	public AppConfigCache AppConfigCache;

	public void Load(string configUrl, Action onComplete) {
		StartCoroutine(RequestFile(configUrl, onComplete));
	}
	
	private IEnumerator RequestFile(string configUrl, Action onComplete) {
		var www = new WWW(configUrl);
		Debug.Log("Requesting remote config from: " + configUrl);
		// Yielding the WWW suspends the coroutine until the request finishes.
		yield return www;
		if (string.IsNullOrEmpty(www.error)) {
			AppConfigCache.Save(www.text);	
		} else {
			Debug.Log(www.error);
		}

		onComplete();
	}
}
