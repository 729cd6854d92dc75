/*
 * Counts chunks within the current theme. Reaching GameRules.ChunksPerTheme resets the count to 0
 * and moves to the next theme, so with 3 per theme, chunks 0, 1 and 2 of theme 0 are followed by
 * chunk 0 of theme 1.
 */
using UnityEngine;

public class ThemePicker : MonoBehaviour
{
    public ThemeRepository ThemeRepository;

    int themeIndex;

    public int ChunkIndex { get; private set; }

    public Theme CurrentTheme { get { return ThemeRepository.ThemeAt(themeIndex); } }

    public bool IsAtStartOfTheme { get { return ChunkIndex == 0; } }

    public void AdvanceChunk()
    {
        ChunkIndex++;

        if (ChunkIndex >= GameOptions.GameRules.ChunksPerTheme)
        {
            ChunkIndex = 0;
            themeIndex++;
        }
    }
}
