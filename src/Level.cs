/*
 * Serializable settings for one level, edited in the inspector: chunk count, player speed, theme,
 * start and end layout text assets, unlock rules, follow-up levels and the scene loaded after
 * completion.
 */
using UnityEngine;

[System.Serializable]
public class Level
{
    public string Name;
    public bool IsAlwaysUnlocked;

    /// <summary>
    /// The range only limits the inspector slider; code can still assign values outside 4 to 48.
    /// </summary>
    [Range(4, 48)]
    public int Chunks = 16;

    [Range(7, 16)]
    public float PlayerSpeed = 13;

    public string ThemeName;
    public TextAsset StartingLayout;
    public TextAsset EndingLayout;
    public string[] NextLevelNames;
    public string StoryLine;
    public ProceduralGeneratorSettings ProceduralGeneratorSettings;

    public string SceneAfterComplete = "LevelComplete";
}
