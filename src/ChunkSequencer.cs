/*
 * Chooses the layout for each new chunk and builds it at the given position. The choices come in a
 * fixed order: an intro chunk at the start of the game or a theme, then an empty chunk, then the
 * queued starting layouts. After those come endless middle layouts until ChunkIndex reaches
 * ChunksPerGame, then the queued ending layouts, one exit chunk, and exit padding from then on.
 * Initialize must run before the first Create, or the starting and ending queues stay empty and
 * are skipped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChunkSequencer : MonoBehaviour
{
    Queue<ChunkLayout> startingLayoutQueue = new Queue<ChunkLayout>();
    Queue<ChunkLayout> endingLayoutQueue = new Queue<ChunkLayout>();

    public EndlessChunkLayoutQueue EndlessChunkLayoutQueue;
    public ThemePicker ThemePicker;

    public void Initialize()
    {
        foreach (ChunkLayout layout in GameOptions.GameRules.StartingLayoutCollection)
        {
            startingLayoutQueue.Enqueue(layout);
        }

        foreach (ChunkLayout layout in GameOptions.GameRules.EndingLayoutCollection)
        {
            endingLayoutQueue.Enqueue(layout);
        }
    }

    public GameObject Create(Vector3 position)
    {
        GameObject chunk = GenerateChunk(position);

        // The theme picker and ChunkIndex advance only after generation. This lets the checks in
        // GenerateChunk see the state of the chunk being built.
        ThemePicker.AdvanceChunk();
        ChunkIndex++;
        return chunk;
    }

    public int ChunkIndex;

    GameObject GenerateChunk(Vector3 position)
    {
        // The intro and empty checks come first so that they never use up a queued starting
        // layout.
        if (IsAtStartOfGame || IsAtStartOfTheme)
        {
            return ChunkFactory.Create(position, IntroChunkLayout, ThemePicker.CurrentTheme);
        }

        // Reads the theme picker's own ChunkIndex, not this class's counter.
        if (IsExtraEmptyChunkAtStartOfGame)
        {
            return ChunkFactory.Create(position, EmptyChunkLayout, ThemePicker.CurrentTheme);
        }

        if (AreStartingChunksAvailable)
        {
            return ChunkFactory.Create(position, DequeueStartingLayout(), ThemePicker.CurrentTheme);
        }

        if (AreMiddleChunksAvailable)
        {
            return ChunkFactory.Create(position, DequeueMiddleLayout(), ThemePicker.CurrentTheme);
        }

        if (AreEndingChunksAvailable)
        {
            return ChunkFactory.Create(position, DequeueEndingLayout(), ThemePicker.CurrentTheme);
        }

        // The exit is built once. Setting the flag makes every later call fall through to exit
        // padding.
        if (IsExitAvailable)
        {
            HasExitBeenDisplayed = true;
            return ExitChunkFactory.Create(position);
        }

        if (IsAfterExit)
        {
            return ExitPaddingChunkFactory.Create(position);
        }

        throw new Exception("Somehow ChunkSequencer hit a case where a chunk wasn't generated");
    }

    /// <summary>
    /// Each access builds a new layout, so chunks never share a grid.
    /// </summary>
    ChunkLayout IntroChunkLayout
    {
        get
        {
            return IntroChunkLayoutFactory.Create();
        }
    }

    ChunkLayout EmptyChunkLayout
    {
        get
        {
            return EmptyChunkLayoutFactory.Create();
        }
    }

    ChunkLayout DequeueStartingLayout()
    {
        return startingLayoutQueue.Dequeue();
    }

    ChunkLayout DequeueEndingLayout()
    {
        return endingLayoutQueue.Dequeue();
    }

    ChunkLayout DequeueMiddleLayout()
    {
        return EndlessChunkLayoutQueue.Dequeue();
    }

    bool IsAtStartOfGame { get { return ChunkIndex == 0; } }
    bool IsAtStartOfTheme { get { return ThemePicker.IsAtStartOfTheme; } }
    bool IsExtraEmptyChunkAtStartOfGame { get { return ThemePicker.ChunkIndex == 1; } }
    bool AreStartingChunksAvailable { get { return startingLayoutQueue.Count > 0; } }
    /// <summary>
    /// ChunkIndex counts every chunk built, including intro, empty and starting chunks. With
    /// ChunksPerGame at 10, middle layouts stop once ten chunks of any kind exist.
    /// </summary>
    bool AreMiddleChunksAvailable { get { return ChunkIndex < GameOptions.GameRules.ChunksPerGame; } }
    bool AreEndingChunksAvailable { get { return endingLayoutQueue.Count > 0; } }
    bool IsExitAvailable { get { return !AreStartingChunksAvailable && !AreMiddleChunksAvailable && !AreEndingChunksAvailable && !HasExitBeenDisplayed; } }
    bool IsAfterExit { get { return HasExitBeenDisplayed; } }

    bool HasExitBeenDisplayed;
}
