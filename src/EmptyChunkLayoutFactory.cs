/// <summary>
/// Returns a new layout whose cells are all null, so populating it spawns nothing.
/// </summary>
public class EmptyChunkLayoutFactory
{
    public static ChunkLayout Create()
    {
        return new ChunkLayout();
    }
}
