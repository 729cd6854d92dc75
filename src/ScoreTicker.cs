/*
 * Adds PointsPerSecond to the score once per second, from Start until Stop ends the loop. At the
 * default of 10, three seconds add 30 points.
 */
using System.Collections;
using UnityEngine;

public class ScoreTicker : MonoBehaviour
{
    public int PointsPerSecond = 10;

    private static ScoreTicker instance;
    public static ScoreTicker Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindWithTag("ScoreTicker").GetComponent<ScoreTicker>();
            }

            return instance;
        }
    }

    void Start()
    {
        StartCoroutine(Tick());
    }

    public void Stop()
    {
        // Stops every coroutine this component started, which here is only the ticking loop.
        StopAllCoroutines();
    }

    IEnumerator Tick()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            ScoreController.Instance.AddPoints(PointsPerSecond);
        }
    }
}
