/// <summary>
/// Stores a Width by Length grid of ChunkCell objects, sized from GlobalChunkOptions, and answers
/// type tests on single cells. Cells stay null until SetCell fills them, so IsEmpty and every
/// Contains test return false for an unset cell.
/// </summary>
public class ChunkLayout
{
    ChunkCell[, ] cells;

    public ChunkLayout()
    {
        cells = new ChunkCell[Width, Length];
    }

    public int Width { get { return GlobalChunkOptions.WIDTH; } }
    public int Length { get { return GlobalChunkOptions.LENGTH; } }

    /// <summary>
    /// Cell, SetCell and the type tests index the array directly, so callers use this to keep x
    /// within 0..Width-1 and z within 0..Length-1.
    /// </summary>
    public bool IsWithinChunk(int x, int z)
    {
        return x >= 0 && z >= 0 && x < Width && z < Length;
    }

    public bool IsEmpty(int x, int z)
    {
        return cells[x, z] is EmptyCell;
    }

    public bool ContainsEnemy(int x, int z)
    {
        return cells[x, z] is EnemyCell;
    }

    public bool ContainsObstacle(int x, int z)
    {
        return cells[x, z] is ObstacleCell;
    }

    public bool ContainsLava(int x, int z)
    {
        return cells[x, z] is LavaCell;
    }

    /// <summary>
    /// Counts enemies and obstacles only; lava and pickups do not count as hostile.
    /// </summary>
    public bool ContainsHostileEntity(int x, int z)
    {
        return cells[x, z] is EnemyCell || cells[x, z] is ObstacleCell;
    }

    public bool ContainsPickup(int x, int z)
    {
        return cells[x, z] is PickupCell;
    }

    public bool ShowThemeName;

    public void SetCell(int x, int z, ChunkCell cell)
    {
        cells[x, z] = cell;
    }

    public ChunkCell Cell(int x, int z)
    {
        return cells[x, z];
    }
}
