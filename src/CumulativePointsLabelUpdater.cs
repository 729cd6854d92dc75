/*
 * Each frame, sets the label to the player's cumulative score followed by PTS, assigning the text
 * only when it changed.
 */
using UnityEngine;

public class CumulativePointsLabelUpdater : MonoBehaviour
{
    public UILabel UILabel;

    void Update()
    {
        if (UILabel.text != LabelText)
        {
            UILabel.text = LabelText;
        }
    }

    string LabelText
    {
        get
        {
            return string.Format("{0} PTS", PlayerSettings.Instance.CumulativeScore);
        }
    }
}
