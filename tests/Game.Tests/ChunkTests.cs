/*
 * Checks how the Game scene lays out chunks: the order of intro, empty, starting, middle, ending,
 * exit and padding chunks, themes changing after ChunksPerTheme, plan glyphs becoming cells, plan
 * files splitting into layouts, culled enemies returning to the pool and obstacles clearing cells
 * behind them. Each test sets GameOptions.GameRules before Load("Game"), because the scene reads
 * the rules as it is built. Most tests use Quiet settings so that a chunk holds only what the test
 * lays out. Chunks gathers the laid-out and newly sequenced chunks in order, and Kind turns each
 * into a short name for the assertions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ChunkTests : RunTest
{
    [Fact]
    public void ChunksComeIntroEmptyStartingMiddleEndingThenTheExitAndPadding()
    {
        GameOptions.GameRules.ChunksPerGame = 5;
        GameOptions.GameRules.StartingLayout = new TextAsset("Start", "e\n\nv");
        GameOptions.GameRules.EndingLayout = new TextAsset("End", "1");

        // The starting plan splits at its empty line into an enemy layout and a lava layout,
        // giving two chunks. The ending plan's obstacle glyph gives the Obstacle chunk just before
        // the exit. Padding chunks follow the exit.
        Assert.Equal(new[] { "Intro", "Chunk", "Enemy", "Lava", "Chunk", "Obstacle", "ExitChunk", "ExitPaddingChunk", "ExitPaddingChunk" }, Chunks(9).Select(Kind));
    }

    [Fact]
    public void AfterChunksPerThemeTheNextThemeOpensWithAnIntroAndAnEmptyChunk()
    {
        GameOptions.GameRules.ChunksPerTheme = 3;
        GameOptions.GameRules.ChunksPerGame = 5;
        GameOptions.GameRules.EndingLayout = new TextAsset("End", "e1");

        GameObject[] chunks = Chunks(9);
        // Each group of three chunks opens with an Intro. The ending plan "e1" holds both an enemy
        // and an obstacle, and Kind reports it as Enemy from the first content initializer it
        // finds.
        Assert.Equal(new[] { "Intro", "Chunk", "Chunk", "Intro", "Chunk", "Enemy", "Intro", "Chunk", "ExitChunk" }, chunks.Select(Kind));
        // Index 5 is the ending chunk, which falls in the second theme, CRYPT here; its enemy and
        // obstacle both take that theme's materials.
        Assert.StartsWith("CRYPT enemy", chunks[5].GetComponentInChildren<EnemyInitializer>().GetComponentInChildren<MeshRenderer>().material.name);
        Assert.Equal("CRYPT obstacle", chunks[5].GetComponentInChildren<ObstacleInitializer>().GetComponentInChildren<MeshRenderer>().material.name);

        // The forced name overrides the theme sequence, so the ending chunk at index 5 of a fresh
        // six-chunk run takes VOLCANO materials instead.
        GameOptions.GameRules.ForcedThemeName = "VOLCANO";
        Assert.StartsWith("VOLCANO enemy", Chunks(6)[5].GetComponentInChildren<EnemyInitializer>().GetComponentInChildren<MeshRenderer>().material.name);
    }

    /// <summary>
    /// The chunks a new game lays out first, then the next ones its sequencer makes, in order.
    /// </summary>
    static GameObject[] Chunks(int count)
    {
        // count must be at least 3, since Enumerable.Range throws on a negative count.
        GameOptions.GameRules.ProceduralGeneratorSettings = Quiet();
        Load("Game");
        ChunkSequencer sequencer = Find("Global(Clone)").GetComponent<ChunkSequencer>();
        // The range starts at 3 because loading already lays three chunks (z 16, 48 and 80, as
        // GameTests checks). Sequenced chunks continue 32 apart, so index 3 goes to z 112.
        return GameObject.FindGameObjectsWithTag("Chunk")
            .Concat(Enumerable.Range(3, count - 3).Select(i => sequencer.Create(new Vector3(0, 0, 16 + 32 * i)))).ToArray();
    }

    /// <summary>
    /// Returns Intro for a chunk that carries the theme-name trigger. Otherwise it returns Enemy,
    /// Lava or Obstacle from the first content initializer found. Failing both, it returns the
    /// object name without (Clone), such as Chunk or ExitChunk.
    /// </summary>
    static string Kind(GameObject chunk)
    {
        if (chunk.GetComponentInChildren<OnTriggerDisplayThemeName>() != null)
        {
            return "Intro";
        }
        MonoBehaviour content = chunk.GetComponentsInChildren<MonoBehaviour>()
            .FirstOrDefault(b => b is EnemyInitializer || b is LavaInitializer || b is ObstacleInitializer);
        return content != null ? content.GetType().Name.Replace("Initializer", string.Empty) : chunk.name.Replace("(Clone)", string.Empty);
    }

    [Fact]
    public void PlanGlyphsBecomeTheirCellsAndShortOrMissingRowsReadEmpty()
    {
        Load("Game");
        ChunkLayout layout = HandmadeChunkLayoutFactory.Create(new[] { "I1234^0I", "vemP!x", "FSLMCTB" });

        Assert.InRange(((ObstacleCell)layout.Cell(0, 0)).Height, 2, 3);
        // Digits 1 to 4 give their own height, ^ gives height 2 with altitude 3 (checked next),
        // and 0 gives height 10.
        Assert.Equal(new[] { 1, 2, 3, 4, 2, 10 }, Enumerable.Range(1, 6).Select(x => ((ObstacleCell)layout.Cell(x, 0)).Height));
        Assert.Equal(3, ((ObstacleCell)layout.Cell(5, 0)).Altitude);
        Assert.IsType<LavaCell>(layout.Cell(0, 1));
        // e makes a size-1 enemy and m a size-3 one.
        Assert.Equal(new[] { 1, 3 }, new[] { ((EnemyCell)layout.Cell(1, 1)).Size, ((EnemyCell)layout.Cell(2, 1)).Size });
        Assert.NotNull(((PickupCell)layout.Cell(3, 1)).PickupDefinition);
        // The ! in row 1 and each of the seven letters of row 2 select a pickup effect, compared
        // here by name with the PickupEffect suffix removed.
        Assert.Equal(new[] { "SuperSpeed", "Standard", "Spread", "Pierce", "SlowMotion", "Money", "MagicTablet", "SuperSize" },
            new[] { layout.Cell(4, 1) }.Concat(Enumerable.Range(0, 7).Select(x => layout.Cell(x, 2)))
                .Select(cell => ((PickupCell)cell).PickupDefinition.PickupEffectName.Replace("PickupEffect", string.Empty)));
        // x is an explicit empty cell. (6,1) lies past the end of its six-glyph row, and rows 3
        // and 31 lie past the three given rows; all of these read as EmptyCell.
        Assert.All(new[] { layout.Cell(5, 1), layout.Cell(6, 1), layout.Cell(0, 3), layout.Cell(6, 31) }, cell => Assert.IsType<EmptyCell>(cell));
    }

    [Fact]
    public void APlanFileSplitsIntoOneLayoutAPlanAtEmptyLinesWhateverTheLineEndings()
    {
        ChunkLayout[] layouts = HandmadeLayoutCollectionFactory.Create(new TextAsset("Plans", "e\r\n e\r\n\r\n  v\n\n\n"));

        // CRLF and LF endings both split the text, and the trailing empty lines add no third
        // layout. Leading spaces are empty cells, so " e" puts its enemy at x 1 and "  v" puts its
        // lava at x 2.
        Assert.Equal(2, layouts.Length);
        Assert.True(layouts[0].ContainsEnemy(0, 0) && layouts[0].ContainsEnemy(1, 1));
        Assert.True(layouts[1].ContainsLava(2, 0));
        // Gauntlet is a plan file looked up by name; it holds three layouts, and the third is
        // probed at two cells.
        ChunkLayout[] gauntlet = HandmadeLayoutCollectionFactory.Create(HandmadeTextAssetRepository.Find("Gauntlet"));
        Assert.Equal(3, gauntlet.Length);
        Assert.True(gauntlet[2].ContainsEnemy(3, 2) && gauntlet[2].ContainsObstacle(6, 6));
    }

    [Fact]
    public void ACulledChunksEnemiesGoBackToThePoolAndAreHandedOutAgain()
    {
        GameOptions.GameRules.ProceduralGeneratorSettings = Quiet();
        GameOptions.GameRules.StartingLayout = new TextAsset("Start", "eee eee");
        Load("Game");
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
        Assert.Equal(6, enemies.Length);

        // Moving the dolly far ahead of the starting chunk gets that chunk culled within the 0.2 s
        // run, which detaches its enemies.
        Dolly.transform.position = new Vector3(0, 0, 131);
        Run(0.2f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
        Assert.All(enemies, enemy => Assert.Equal(ObjectPool.Instance.transform, enemy.transform.parent));
        // Six new enemies, each at a different distance, are exactly the six pooled objects, in
        // any order.
        Assert.True(enemies.ToHashSet().SetEquals(Enumerable.Range(0, 6).Select(i => Enemy(-3, 20 + 2 * i))));
    }

    [Fact]
    public void AnObstacleInAnyLaneClearsTheThreeCellsBehindIt()
    {
        GameOptions.GameRules.ProceduralGeneratorSettings = Quiet();
        GameOptions.GameRules.StartingLayout = new TextAsset("Start", "   1  1\n   e  e\n   e  e\n   e  e\n   e  e");
        Load("Game");

        // Rows 1 to 3 behind each obstacle are cleared and only row 4's enemies remain, one per
        // lane. Plan column 3 lands at world x 0 and column 6 at x 3, both at z 68.
        Assert.Equal(new[] { new Vector3(0, 0, 68), new Vector3(3, 0, 68) },
            GameObject.FindGameObjectsWithTag("Enemy").Select(enemy => enemy.transform.position).OrderBy(position => position.x));
    }
}
