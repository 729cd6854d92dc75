/*
 * Loads NextScene Delay seconds after Start, or sooner when Skip is called. The hasTransitioned
 * flag makes the load happen once, even if Skip and the timer both reach Transition.
 */
using System.Collections;
using UnityEngine;

public class AutoTransitioner : MonoBehaviour
{
    public string NextScene;
    public float Delay;

    bool hasTransitioned;

    private static AutoTransitioner instance;
    public static AutoTransitioner Instance
    {
        get
        {
            if (instance == null)
            {
                // Found by tag on first use, then cached.
                instance = GameObject.FindWithTag("AutoTransitioner").GetComponent<AutoTransitioner>();
            }

            return instance;
        }
    }

    void Start()
    {
        StartCoroutine(WaitThenTransition());
    }

    public void Skip()
    {
        Transition();
    }

    IEnumerator WaitThenTransition()
    {
        yield return new WaitForSeconds(Delay);
        Transition();
    }

    void Transition()
    {
        if (!hasTransitioned)
        {
            hasTransitioned = true;
            Application.LoadLevel(NextScene);
        }
    }
}
