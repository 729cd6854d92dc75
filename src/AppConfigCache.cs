/*
 * Saves config text in PlayerPrefs under the key that AppConfig checks before its default
 * resource.
 */
using UnityEngine;

public class AppConfigCache : MonoBehaviour
{
    public const string KEY = "APP_CONFIG";

    public void Save(string text)
    {
        PlayerPrefs.SetString(KEY, text);
    }
}
