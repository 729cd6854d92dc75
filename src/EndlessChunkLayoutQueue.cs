/*
 * Supplies middle layouts without end by refilling an internal queue with a batch from
 * ProceduralLayoutCollectionFactory whenever it runs dry.
 */
using System.Collections.Generic;

using UnityEngine;

public class EndlessChunkLayoutQueue : MonoBehaviour
{
    Queue<ChunkLayout> chunkLayoutQueue = new Queue<ChunkLayout>();

    public ChunkLayout Dequeue()
    {
        if (QueueIsEmpty)
        {
            // If the factory returns an empty batch, the Dequeue below throws
            // InvalidOperationException.
            PopulateQueue(GenerateUpcomingLayouts());
        }

        return chunkLayoutQueue.Dequeue();
    }

    bool QueueIsEmpty
    {
        get
        {
            return chunkLayoutQueue.Count == 0;
        }
    }

    void PopulateQueue(ChunkLayout[] layouts)
    {
        foreach (ChunkLayout layout in layouts)
        {
            chunkLayoutQueue.Enqueue(layout);
        }
    }

    ChunkLayout[] GenerateUpcomingLayouts()
    {
        return ProceduralLayoutCollectionFactory.Create();
    }
}
