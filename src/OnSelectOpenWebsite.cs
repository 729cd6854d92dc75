/*
 * On press, sends an OpenWebsite analytics event with the URL and then opens that URL with
 * Application.OpenURL.
 */
using UnityEngine;
using Analytics;

public class OnSelectOpenWebsite : MonoBehaviour
{
	public string Url;

	public void OnSelect(bool pressed)
	{
        if (pressed) {
            Analytics.gua.sendEventHit("OpenWebsite", Url, null, -1);
            Application.OpenURL(Url);
        }
    }
}
