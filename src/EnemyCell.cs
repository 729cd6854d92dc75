/// <summary>
/// Enemy cell carrying a size, 1 unless given. Sizes above 1 are handled as large enemies.
/// </summary>
public class EnemyCell : ChunkCell
{
    public int Size = 1;

    public EnemyCell()
    {
        Size = 1;
    }

    public EnemyCell(int size)
    {
        Size = size;
    }
}
