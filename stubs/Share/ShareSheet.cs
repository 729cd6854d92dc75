// Stand-in for the device's share sheet: the text and image path are written to the log.
using UnityEngine;

public static class ShareSheet
{
    public static void Share(string text, string imagePath)
    {
        Debug.Log("Share: " + text + " | image: " + imagePath);
    }
}
