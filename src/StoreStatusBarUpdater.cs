/*
 * Keeps GemsLabel equal to the player's gem count, checking every frame and writing the text only
 * when it differs.
 */
using UnityEngine;

public class StoreStatusBarUpdater : MonoBehaviour
{
    public UILabel GemsLabel;

    void Update()
    {
        if (GemsLabel.text != PlayerSettings.Instance.Gems.ToString())
        {
            Refresh();
        }
    }

    public void Refresh()
    {
        GemsLabel.text = PlayerSettings.Instance.Gems.ToString();
    }
}
