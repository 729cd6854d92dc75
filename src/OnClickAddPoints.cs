/*
 * Adds the configured points to the player's cumulative score on each click.
 */
using UnityEngine;

public class OnClickAddPoints : MonoBehaviour
{
    public int Points;

    public void OnClick()
    {
        PlayerSettings.Instance.IncrementCumulativeScore(Points);
    }
}
