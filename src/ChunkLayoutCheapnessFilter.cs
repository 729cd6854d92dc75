/*
 * Clears up to three cells after each obstacle along z in a layout, replacing whatever was there
 * with EmptyCell.
 */
using UnityEngine;

public class ChunkLayoutCheapnessFilter
{
    const int CLEAR_DISTANCE_BEHIND_OBSTACLES = 3;

    public static void Filter(ChunkLayout chunkLayout)
    {
        for (int x = 0; x < chunkLayout.Width; x++)
        {
            for (int z = 0; z < chunkLayout.Length; z++)
            {
                RemoveEntitiesBehindObstacles(chunkLayout, x, z);
            }
        }
    }

    static void RemoveEntitiesBehindObstacles(ChunkLayout chunkLayout, int x, int baseZ)
    {
        if (chunkLayout.ContainsObstacle(x, baseZ))
        {
            // The scan runs in increasing z, so a cleared obstacle is never seen. With obstacles
            // at z=2 and z=4, cells 3 to 5 are emptied while visiting z=2, and z=4 is then already
            // empty.
            for (int i = 1; i <= CLEAR_DISTANCE_BEHIND_OBSTACLES; i++)
            {
                int z = baseZ + i;
                // Cells past the end of the chunk are skipped, so an obstacle in the
                // second-to-last row clears only the last row.
                if (chunkLayout.IsWithinChunk(x, z))
                {
                    chunkLayout.SetCell(x, z, new EmptyCell());
                }
            }
        }
    }
}
