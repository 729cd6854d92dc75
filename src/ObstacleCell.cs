/*
 * Chunk cell that records an obstacle's height and altitude.
 */
using UnityEngine;

public class ObstacleCell : ChunkCell
{
    public int Height;
    public int Altitude;
    int MIN_HEIGHT = 2;
    int MAX_HEIGHT = 4;

    public ObstacleCell()
    {
        // Unity's integer Random.Range excludes its upper bound, so the random height is 2 or 3
        // and never 4.
        Height = UnityEngine.Random.Range(MIN_HEIGHT, MAX_HEIGHT);
    }

    public ObstacleCell(int height)
    {
        Height = height;
    }

    public ObstacleCell(int height, int altitude)
    {
        Height = height;
        Altitude = altitude;
    }
}
