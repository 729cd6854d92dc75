/*
 * Starts loading the config at ConfigUrl through RemoteAppConfigLoader and hands it a completion
 * callback.
 */
using System;
using UnityEngine;

public class AppConfigUpdater : MonoBehaviour
{
    public string ConfigUrl;
    public RemoteAppConfigLoader RemoteAppConfigLoader;

    public void UpdateConfig()
    {
        // Passes a no-op callback so callers need not supply one.
        UpdateConfig(() => { });
    }

    public void UpdateConfig(Action onComplete)
    {
        RemoteAppConfigLoader.Load(ConfigUrl, onComplete);
    }
}
