using System.IO;
using UnityEngine;

/// <summary>
/// Captures the screen to a fixed file name and returns that name joined to persistentDataPath.
/// </summary>
public static class ScreenshotFactory
{
    const string FILE_NAME = "Screenshot.png";

    public static string Create()
    {
        Application.CaptureScreenshot(FILE_NAME);

        return Path.Combine(Application.persistentDataPath, FILE_NAME);
    }
}
