/*
 * Shows a theme name on a label that fades in and then fades out DisplayTime seconds later.
 * Instance finds the component by its tag once and caches it.
 */
using System.Collections;
using UnityEngine;

public class ThemeNameDisplayer : MonoBehaviour
{
    public UILabel UILabel;
    public LabelFader LabelFader;
    public float DisplayTime = 3f;

    private static ThemeNameDisplayer instance;
    public static ThemeNameDisplayer Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindWithTag("ThemeNameDisplayer").GetComponent<ThemeNameDisplayer>();
            }

            return instance;
        }
    }

    public void Display(string themeName)
    {
        UILabel.text = themeName;
        LabelFader.FadeIn();

        // Cancels the earlier fade-out timer, so a name shown soon after another still stays up
        // for the full DisplayTime.
        StopAllCoroutines();
        StartCoroutine(WaitThenFadeOut());
    }

    IEnumerator WaitThenFadeOut()
    {
        yield return new WaitForSeconds(DisplayTime);
        LabelFader.FadeOut();
    }
}
