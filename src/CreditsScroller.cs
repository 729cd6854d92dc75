/*
 * Scrolls its object downward at 150 units per second, stopping and fading in the home button
 * after a fixed time.
 */
using System.Collections;
using UnityEngine;

public class CreditsScroller : MonoBehaviour
{
    bool StartScrolling;
    const string HOME_SCENE = "Home";
    public LabelFader HomeButtonFader;

    void Start()
    {
        StartScrolling = false;
        StartCoroutine(WaitThenStartScrolling());
        StartCoroutine(WaitThenStop());
    }

    void Update()
    {
        if (StartScrolling)
        {
            // Scaling by deltaTime keeps the speed the same at any frame rate.
            transform.localPosition -= Vector3.up * Time.deltaTime * 150;
        }
    }

    IEnumerator WaitThenStartScrolling()
    {
        yield return new WaitForSeconds(3);
        StartScrolling = true;
    }

    IEnumerator WaitThenStop()
    {
        // Both coroutines start in Start, so scrolling lasts about 41.3 seconds: from 3 to 44.3
        // seconds.
        yield return new WaitForSeconds(44.3f);

        StartScrolling = false;
        HomeButtonFader.FadeIn();
    }
}
