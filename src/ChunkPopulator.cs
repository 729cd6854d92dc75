/*
 * Turns a ChunkLayout into scene objects. It places each cell relative to this chunk's transform
 * and calls the factory that matches the cell's type. Spawned objects are parented to this
 * transform, so they move and are removed with the chunk.
 */
using UnityEngine;

public class ChunkPopulator : MonoBehaviour
{
    public void Populate(ChunkLayout chunkLayout, Theme theme)
    {
        for (int x = 0; x < chunkLayout.Width; x++)
        {
            for (int z = 0; z < chunkLayout.Length; z++)
            {
                // Centres the grid on the transform: cell (0,0) lands at transform.position minus
                // (HALF_WIDTH, 0, HALF_LENGTH), and each cell step adds one unit.
                Vector3 position = transform.position + new Vector3((x - GlobalChunkOptions.HALF_WIDTH), 0, (z - GlobalChunkOptions.HALF_LENGTH));

                // Only the first matching type spawns. Empty and null cells spawn nothing.
                if (chunkLayout.ContainsEnemy(x, z))
                {
                    EnemyCell cell = chunkLayout.Cell(x, z) as EnemyCell;
                    // theme.RandomEnemy is handed to EnemyFactory as the enemy material, and the
                    // cell's Size sets the enemy's scale and whether it counts as large.
                    SpawnEnemy(position, theme, cell.Size);
                }
                else if (chunkLayout.ContainsObstacle(x, z))
                {
                    ObstacleCell cell = chunkLayout.Cell(x, z) as ObstacleCell;
                    SpawnObstacle(position, cell.Height, cell.Altitude, theme);
                }
                else if (chunkLayout.ContainsPickup(x, z))
                {
                    PickupCell cell = chunkLayout.Cell(x, z) as PickupCell;
                    SpawnPickup(position, cell.PickupDefinition);
                }
                else if (chunkLayout.ContainsLava(x, z))
                {
                    SpawnLava(position);
                }
            }
        }
    }

    void SpawnEnemy(Vector3 position, Theme theme, int size)
    {
        EnemyFactory.Create(position, transform, theme.RandomEnemy, size);
    }

    void SpawnObstacle(Vector3 position, int height, int altitude, Theme theme)
    {
        ObstacleFactory.Create(position, transform, height, altitude, theme.Obstacle);
    }

    void SpawnPickup(Vector3 position, PickupDefinition definition)
    {
        PickupFactory.Create(position, transform, definition);
    }

    void SpawnLava(Vector3 position)
    {
        LavaFactory.Create(position, transform);
    }
}
