/*
 * Picks the themes in play when Initialize runs, which must come before ThemeAt: all Themes, or
 * only those named GameRules.ForcedThemeName when that is set. ThemeAt wraps the index, so with 3
 * themes in play, index 4 gives the second.
 */
using System.Linq;
using UnityEngine;

public class ThemeRepository : MonoBehaviour
{
    public Theme[] Themes;

    Theme[] themesInPlay;

    public void Initialize()
    {
        if (string.IsNullOrEmpty(ForcedThemeName))
        {
            themesInPlay = Themes;
        }
        else
        {
            themesInPlay = Themes.Where(theme => theme.Name == ForcedThemeName).ToArray();
        }
    }

    public Theme ThemeAt(int themeIndex)
    {
        return themesInPlay[themeIndex % themesInPlay.Length];
    }

    string ForcedThemeName { get { return GameOptions.GameRules.ForcedThemeName; } }
}
