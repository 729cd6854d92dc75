using UnityEngine;

public class StoreStatusBarUpdater : MonoBehaviour
{
    public UILabel GemsLabel;

    void Start()
    {
        Refresh();
    }

    public void Refresh()
    {
        GemsLabel.text = PlayerSettings.Instance.Gems.ToString();
    }
}
