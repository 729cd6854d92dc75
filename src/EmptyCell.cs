/// <summary>
/// Marker cell with no data. IsEmpty tests for it, and ChunkPopulator spawns nothing for it.
/// </summary>
public class EmptyCell : ChunkCell
{
}
