/*
 * Places an icon relative to a label's position and adds the configured AdditionalOffset.
 */
using UnityEngine;

public class CurrencyIconPositioner : MonoBehaviour
{
    public UILabel UILabel;
    public Vector3 AdditionalOffset;

    public void Reposition()
    {
        transform.localPosition = UILabel.transform.localPosition + OffsetFromLabel + AdditionalOffset;
    }

    Vector3 OffsetFromLabel
    {
        get
        {
            // Moves the icon left by half the label's printed width. A label printed 80 wide gives
            // an x offset of -40.
            float offset = -UILabel.printedSize.x / 2f;
            return new Vector3(offset, 0f, 0f);
        }
    }
}
