/// <summary>
/// Chunk grid size: 7 columns (3 on each side of middle column 3) by 32 rows.
/// </summary>
public class GlobalChunkOptions {
	public const int HALF_WIDTH = 3;
	public const int HALF_LENGTH = 16;
	public const int MIDDLE_COLUMN = 3;
	public const int WIDTH = GlobalChunkOptions.HALF_WIDTH * 2 + 1;
	public const int LENGTH = GlobalChunkOptions.HALF_LENGTH * 2;
}
