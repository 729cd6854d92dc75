/*
 * Plays the Game, Retry and Home scenes frame by frame and checks gameplay end to end: chunk
 * layout and culling, steering, shooting, pickups, death, level completion, pause, score displays
 * and UI fades. RunTest holds the shared helpers: rules with random content switched off, lookups
 * for the dolly and dude, enemies placed relative to the dude, a fire press and a bounded frame
 * loop. Each test sets GameOptions.GameRules or PlayerSettings before loading a scene, because the
 * scene reads them as it is built. It then advances time with Run, RunUntil or Host.Frame and
 * asserts on found objects, scores, logs and stored settings.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs in the Game scene with nothing generated at random: chunks hold only what a test lays out. The runner
/// starts past the intro chunk's theme-name trigger.
/// </summary>
public abstract class RunTest : SceneTest
{
    /// <summary>
    /// Path prefix under which the cannon the dude currently holds is found.
    /// </summary>
    protected const string HOLSTER = "Dolly(Clone)/Dude/WeaponHolster/";

    protected static GameObject Dolly { get { return GameObject.FindWithTag("Dolly"); } }
    protected static Transform Dude { get { return GameObject.FindWithTag("Dude").transform; } }

    protected static ProceduralGeneratorSettings Quiet()
    {
        ProceduralGeneratorSettings settings = new ProceduralGeneratorSettings();
        // A prebuilt chance below zero and zero spawn chances are what keep the generator from
        // adding any prebuilt layout, enemy, obstacle or pickup.
        settings.PrebuiltLayoutChance = -1;
        settings.EnemySpawnChance = settings.ObstacleSpawnChance = settings.PickupSpawnChance = 0;
        return settings;
    }

    protected static void LoadQuietGame()
    {
        GameOptions.GameRules.ProceduralGeneratorSettings = Quiet();
        Load("Game");
        // The 0.7 s run moves the game on before the caller places anything; callers then place
        // enemies, pickups and obstacles relative to the dude's position at that moment.
        Run(0.7f);
    }

    protected static GameObject Enemy(float x, float ahead, int size = 1)
    {
        // ahead is measured from the dude's current z, so Enemy(0, 6) sits 6 units in front of the
        // runner at x 0. Size 3 makes the large enemy the shooting test expects to escape.
        return EnemyFactory.Create(new Vector3(x, 0, Dude.position.z + ahead), null, new Material("Enemy"), size);
    }

    protected static GameObject[] Named(string name)
    {
        // Only untagged objects are searched, so effects such as Fireball(Clone) are found by
        // name, but anything tagged Enemy, Pickup or Chunk is not.
        return GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.name == name).ToArray();
    }

    protected static void Fire()
    {
        // Sends the message the fire button receives when pressed.
        Find("UIRoot(Clone)/FireButton").SendMessage("OnPress", true);
    }

    protected static void RunUntil(Func<bool> done)
    {
        // The condition is checked before each frame, so no frame runs if it already holds. The
        // 300-frame cap ends the loop even if the condition never holds, so a test fails on its
        // next assert instead of hanging.
        for (int frame = 0; frame < 300 && !done(); frame++)
        {
            Host.Frame(STEP);
        }
    }

}

public class GameTests : RunTest
{
    [Fact]
    public void ARunLaysThemedChunksAheadRunsAtTheRulesSpeedSteersByTiltAndCullsBehind()
    {
        GameOptions.GameRules.ForwardSpeed = 20;
        GameOptions.GameRules.ProceduralGeneratorSettings = Quiet();
        GameOptions.GameRules.StartingLayout = new TextAsset("Start", "e1");
        Load("Game");

        // Loading lays three chunks 32 apart. The starting plan "e1" adds one enemy and one
        // obstacle, both with the first theme's DUNGEON materials.
        Assert.Equal(new[] { 16f, 48f, 80f }, GameObject.FindGameObjectsWithTag("Chunk").Select(c => c.transform.position.z));
        Assert.StartsWith("DUNGEON enemy", GameObject.FindWithTag("Enemy").GetComponentInChildren<MeshRenderer>().material.name);
        Assert.Equal("DUNGEON obstacle", GameObject.FindWithTag("Obstacle").GetComponentInChildren<MeshRenderer>().material.name);
        AudioSource music = Find("Global(Clone)/MusicPlayer/Music").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Assert.Equal("Hardcore", music.clip.name);

        // A tilt of 0.5 on x steers the dude to local x 2 by the end of the run.
        Host.Acceleration = new Vector3(0.5f, 0, 0);
        Run(4);
        // At ForwardSpeed 20, a 4 s run carries the dolly about 80 units from where it started.
        Assert.InRange(Dolly.transform.position.z, 80, 81);
        Assert.Equal(2, Dude.localPosition.x, 2);
        // By then the chunk at z 16 has been culled behind the dolly, and a new one has been laid
        // at 112, 32 past the last.
        Assert.Equal(new[] { 48f, 80f, 112f }, GameObject.FindGameObjectsWithTag("Chunk").Select(c => c.transform.position.z).OrderBy(z => z));
    }

    [Fact]
    public void AShotKillsAnEnemyALargeOneEscapesAndOneShotFliesAtATime()
    {
        LoadQuietGame();
        // Stopping the ticker means the asserted scores come from kills alone: 100 each.
        ScoreTicker.Instance.Stop();
        GameObject small = Enemy(0, 6);
        Fire();
        Host.Frame(STEP);
        // This second press comes while the first fireball still flies, and it adds none.
        Fire();
        Assert.Single(Named("Fireball(Clone)"));
        RunUntil(() => !small.activeSelf);
        Assert.Equal(100, ScoreRepository.Score);
        Assert.Single(Named("EnemyCorpse(Clone)"));
        Assert.Single(Named("EnemyBloodPool(Clone)"));
        // Waiting for the fireball to leave lets the next press fire again.
        RunUntil(() => Named("Fireball(Clone)").Length == 0);

        GameObject large = Enemy(0, 6, 3);
        // The mouse button fires as well as the UI button.
        Host.PressMouseButton();
        Host.Frame(STEP);
        Assert.Single(Named("Fireball(Clone)"));
        RunUntil(() => !large.activeSelf);
        // The large enemy also counts as one kill worth 100. It leaves an escaping enemy and
        // fireworks behind and starts a tween on the UI camera.
        Assert.Equal(200, ScoreRepository.Score);
        Assert.Equal(2, GameStatisticsRepository.Instance.EnemiesKilledCount);
        Assert.Single(Named("EscapingEnemy(Clone)"));
        Assert.Single(Named("Fireworks(Clone)"));
        Assert.NotNull(Find("UIRoot(Clone)/Camera").GetComponent<iTween>());
        RunUntil(() => Named("Fireball(Clone)").Length == 0);
    }

    [Fact]
    public void APierceShotExplodesOnAnObstacleWhichSoundsAndHitsTheEnemiesInItsRadius()
    {
        LoadQuietGame();
        ScoreTicker.Instance.Stop();
        Find(HOLSTER).GetComponent<SlotSwapper>().Swap(GameOptions.Character.PierceCannonPrefab);
        Host.Frame(STEP);
        // The obstacle sits 8 ahead in the lane the pierce shot takes.
        GameObject obstacle = ObstacleFactory.Create(Dude.position + new Vector3(0, 0, 8), null, 2, 0, new Material("Obstacle"));
        GameObject left = Enemy(-2, 8), right = Enemy(2, 9), far = Enemy(-3, 13);

        Fire();
        RunUntil(() => Named("Explosion(Clone)").Length > 0);
        Host.Frame(STEP);

        Assert.True(obstacle.GetComponentInChildren<AudioSource>().isPlaying);
        // The enemies at 8 and 9 ahead beside the obstacle fall inside the explosion radius,
        // scoring 200. The one at x -3, 13 ahead, survives.
        Assert.False(left.activeSelf || right.activeSelf);
        Assert.True(far.activeSelf);
        Assert.Equal(200, ScoreRepository.Score);
        Assert.Empty(Named("ExplodingFireball(Clone)"));
    }

    [Fact]
    public void TouchingEachPickupRunsItsEffect()
    {
        LoadQuietGame();
        ScoreTicker.Instance.Stop();
        Fire(); // this shot flies through the first pickup, which the runner then takes
        Touch("SpreadPickupEffect");
        Assert.NotNull(Find(HOLSTER + "SpacemanSpreadCannon(Clone)"));
        Touch("PiercePickupEffect");
        Assert.NotNull(Find(HOLSTER + "SpacemanPierceCannon(Clone)"));
        Touch("StandardPickupEffect");
        Assert.NotNull(Find(HOLSTER + "SpacemanStandardCannon(Clone)"));
        // Each cannon pickup replaces the held cannon, so only one OnFireEvent stays in the
        // holster.
        Assert.Single(Find(HOLSTER).GetComponentsInChildren<OnFireEvent>());

        Touch("MoneyPickupEffect");
        Assert.Equal(250, ScoreRepository.Score);
        GameObject enemy = Enemy(-3, 20);
        Touch("MagicTabletPickupEffect");
        // The tablet takes out the enemy placed 20 ahead, leaves a money pickup at that enemy's x
        // of -3, and raises the score by another 250.
        Assert.Equal(500, ScoreRepository.Score);
        Assert.False(enemy.activeSelf);
        Assert.Single(GameObject.FindGameObjectsWithTag("Pickup"), p => p.transform.position.x == -3 && p.GetComponentInChildren<MoneyPickupEffect>() != null);

        Touch("SuperSizePickupEffect");
        Run(0.6f);
        Assert.Equal(Vector3.one * 1.5f, Dude.localScale);
        Touch("SuperSpeedPickupEffect");
        Run(1.2f);
        Assert.Equal(1.5f, Time.timeScale);
        Touch("SlowMotionPickupEffect");
        Run(0.5f);
        // Slow motion eases time down rather than jumping: after 0.5 s the scale is still between
        // 0.25 and 1. It then reaches 0.25 and stays there for at least a further second.
        Assert.InRange(Time.timeScale, 0.25f, 1);
        RunUntil(() => Time.timeScale == 0.25f);
        Run(1);
        Assert.Equal(0.25f, Time.timeScale);
    }

    /// <summary>
    /// Places the pickup for the named effect 2 units ahead of the dude, then runs until the runner
    /// has taken it and the pickup has gone inactive.
    /// </summary>
    static void Touch(string effect)
    {
        PickupDefinition definition = PickupDefinitionRepository.Instance.Find(effect);
        GameObject pickup = PickupFactory.Create(Dude.position + new Vector3(0, 0, 2), null, definition);
        RunUntil(() => !pickup.activeSelf);
    }

    [Fact]
    public void AnEnemyShrinksASuperSizedRunnerElseKillsItAndTheRunIsRecorded()
    {
        LoadQuietGame();
        DudeSuperSizer.Instance.SuperSize();
        Run(0.6f);
        GameObject first = Enemy(0, 3);
        // Being super-sized, the runner survives this first enemy and shrinks back to scale one.
        RunUntil(() => !first.activeSelf);
        Run(0.6f);
        Assert.Equal(Vector3.one, Dude.localScale);

        Enemy(0, 3);
        RunUntil(() => !Dolly.GetComponent<InputFilter>().enabled);
        int score = ScoreRepository.Score;
        // The run is recorded 2.5 s after the death, and the log holds that moment in whole
        // milliseconds. A death at 3.0 s, for example, gives time=5500.
        float recordedAt = Time.timeSinceLevelLoad + 2.5f;
        Run(2.2f);
        Assert.Equal(0, Dolly.GetComponent<Propeller>().ForwardSpeed);
        Assert.Null(Find("Dolly(Clone)/Shadow"));
        Assert.Single(Named("Blood(Clone)"));
        Assert.Single(Named("BloodPool(Clone)"));

        // Only the last 0.4 s is captured. It spans the 2.5 s mark (2.2 + 0.4 = 2.6), when the
        // score is reported, the screenshot saved, the high score and play count stored and Retry
        // loaded.
        string log = Log(() => Run(0.4f));
        Assert.Equal("Retry", Host.SceneName);
        Assert.Contains("action=score label= value=" + score, log);
        Assert.Contains("time=" + (int)(recordedAt * 1000) + " ", log);
        Assert.True(File.Exists(DeathScreenshotRepository.LastScreenshotPath));
        Assert.Equal(score, PlayerPrefs.GetInt("HIGH_SCORE.HARDCORE"));
        Assert.Equal(score, PlayerSettings.Instance.CumulativeScore);
        Assert.Equal(1, PlayerSettings.Instance.NumberOfPlays);
    }

    [Fact]
    public void ReachingTheExitUnlocksTheNextLevelsCompletesThisOneFlashesAndShakesTheCharacter()
    {
        Level level = new Level();
        level.Name = "1-1";
        level.Chunks = 2;
        level.PlayerSpeed = 15;
        level.NextLevelNames = new[] { "1-2", "1-3" };
        level.ProceduralGeneratorSettings = Quiet();
        GameOptions.GameRules.MergeLevelSpecificRules(level);
        // LevelComplete is registered as one character whose shaker is wired to a
        // QuestCompleteInitializer, so the last assert can see the shake move it.
        Host.RegisterScene("LevelComplete", () =>
        {
            GameObject character = new GameObject("Character");
            GameObjectShaker shaker = character.AddComponent<GameObjectShaker>();
            shaker.Target = character;
            character.AddComponent<QuestCompleteInitializer>().DudeShaker = shaker;
        });
        Load("Game");

        // The loop fires every frame and stops once the dolly's input filter is switched off. The
        // next assert shows this happens with the dude within 1 unit of the exit.
        RunUntil(() =>
        {
            Fire();
            return !Dolly.GetComponent<InputFilter>().enabled;
        });
        float exit = Find("ExitChunk(Clone)/Exit").transform.position.z;
        Assert.InRange(Dude.position.z, exit - 1, exit + 1);
        Run(0.2f);
        // 0.2 s after the exit, the flash overlay is part-way through fading, with alpha at most
        // 0.9.
        Assert.InRange(Find("UIRoot(Clone)/Flash").GetComponent<MeshRenderer>().material.color.a, 0, 0.9f);
        Assert.True(PlayerSettings.Instance.IsLevelUnlocked("1-2") && PlayerSettings.Instance.IsLevelUnlocked("1-3"));
        Assert.True(PlayerSettings.Instance.HasCompletedLevel("1-1"));
        Run(2.5f);
        Assert.Equal("LevelComplete", Host.SceneName);
        // Completing a level counts as one play.
        Assert.Equal(1, PlayerSettings.Instance.NumberOfPlays);
        Assert.NotEqual(Vector3.zero, Find("Character").transform.localPosition);
    }

    [Fact]
    public void TheRetryScreenShowsTheScoreOrTheRecordReportsItSharesItAndRestarts()
    {
        PlayerSettings.Instance.SetHighScore("HIGH_SCORE.HARDCORE", 900);
        ScoreRepository.Score = 500;
        string log = Log(() => Load("Retry"));
        Assert.Null(Find("Retry/HighScoreLayout"));
        Assert.Equal("500", Text("Retry/StandardLayout/Score"));
        Assert.Equal("HIGH SCORE 900", Text("Retry/StandardLayout/HighScore"));
        Assert.Contains("score 500 for DungeonHighway.HighScore.Hardcore", log);

        // A score equal to the stored high score already counts as a record and gets the
        // high-score layout.
        ScoreRepository.Score = 900;
        // An empty leaderboard id stops the score from being reported, so nothing in the log
        // mentions Social.
        GameOptions.GameRules.GameCenterLeaderboardId = string.Empty;
        log = Log(() => Load("Retry"));
        Assert.Null(Find("Retry/StandardLayout"));
        Assert.Equal("900", Text("Retry/HighScoreLayout/Score"));
        Assert.DoesNotContain("Social", log);

        DeathScreenshotRepository.LastScreenshotPath = "shot.png";
        log = Log(() => Select("Retry/ShareButton"));
        Assert.Contains("I just scored 900 points! Can you beat me? | image: shot.png", log);
        Select("Retry/RestartButton");
        // The restart takes one frame before the scene becomes Game.
        Host.Frame(STEP);
        Assert.Equal("Game", Host.SceneName);
    }

    [Fact]
    public void PauseStopsGameTimeTweensMusicAndFiringUntilResumed()
    {
        LoadQuietGame();
        GameObject pause = Find("UIRoot(Clone)/PauseButton");
        AudioSource music = Find("Global(Clone)/MusicPlayer/Music").GetComponent<AudioSource>();
        // Starting a slow-down first lets the test check that it carries on after the pause.
        TimeController.Instance.SlowDown();
        Run(0.2f);

        pause.SendMessage("OnClick");
        float z = Dolly.transform.position.z;
        Fire();
        Run(1);
        Assert.Equal(0, Time.timeScale);
        // With time scale 0 the dolly does not move during the 1 s run, and the press before it
        // fires nothing.
        Assert.Equal(z, Dolly.transform.position.z);
        Assert.Equal(0, music.volume);
        Assert.Equal("Play", pause.GetComponent<UISprite>().spriteName);
        Assert.Empty(Named("Fireball(Clone)"));

        pause.SendMessage("OnClick");
        // Resuming restores full time scale and music volume at once. The slow-down then takes
        // time back below 1 within 0.2 s.
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, music.volume);
        Assert.Equal("Pause", pause.GetComponent<UISprite>().spriteName);
        Run(0.2f);
        Assert.InRange(Time.timeScale, 0.25f, 0.99f);
        Fire();
        Host.Frame(STEP);
        Assert.Single(Named("Fireball(Clone)"));
        RunUntil(() => Named("Fireball(Clone)").Length == 0);
    }

    [Fact]
    public void ScoreDisplaysShowTheHighScoreTheCumulativePointsAndThePortrait()
    {
        PlayerSettings.Instance.SetHighScore("HIGH_SCORE.HARDCORE", 1234);
        Load("Retry");
        Assert.Equal("HARDCORE", Text("Retry/Best/Title"));
        Assert.Equal("1234", Text("Retry/Best/Score"));

        PlayerSettings.Instance.IncrementCumulativeScore(700);
        Load("Home");
        Assert.Equal("700 PTS", Text("HomeUI/StatusBar/Points"));
        PlayerSettings.Instance.IncrementCumulativeScore(50);
        Host.Frame(STEP);
        // The points label follows a change to the cumulative score within one frame.
        Assert.Equal("750 PTS", Text("HomeUI/StatusBar/Points"));

        Load("Game");
        Assert.Equal("SpacemanPortrait", Portrait());
        GameOptions.GameRules.OverridePortraitSpriteName = "WizardPortrait";
        // An override name in the rules wins over the character's own portrait.
        Assert.Equal("WizardPortrait", Portrait());
    }

    /// <summary>
    /// Builds a new portrait sprite and runs one frame, so its initializer picks the sprite from
    /// the rules as they stand now.
    /// </summary>
    static string Portrait()
    {
        UI2DSprite sprite = new GameObject("Portrait").AddComponent<UI2DSprite>();
        sprite.gameObject.AddComponent<PortraitInitializer>().UI2DSprite = sprite;
        Host.Frame(STEP);
        return sprite.sprite2D.name;
    }

    [Fact]
    public void InstructionsFadeInAndOutAndTheIntroChunkShowsTheThemeName()
    {
        GameOptions.GameRules.ProceduralGeneratorSettings = Quiet();
        Load("Game");
        UILabel instructions = Find("UIRoot(Clone)/Instructions").GetComponent<UILabel>();
        UILabel theme = Find("UIRoot(Clone)/ThemeName").GetComponent<UILabel>();
        // Without LoadQuietGame's head start the runner has not reached the theme-name trigger, so
        // the label is still empty.
        Assert.Equal(string.Empty, theme.text);

        Run(1);
        Assert.InRange(instructions.color.a, 0.1f, 0.9f);
        Assert.Equal("DUNGEON", theme.text);
        Run(1);
        Assert.InRange(instructions.color.a, 0.95f, 1);
        Run(1);
        Assert.InRange(instructions.color.a, 0.1f, 0.9f);
        Run(1.1f);
        // About 4.1 s in, the instructions object has been removed, and 1.6 s later the theme name
        // has faded to alpha 0.
        Assert.Null(Find("UIRoot(Clone)/Instructions"));
        Run(1.6f);
        Assert.Equal(0, theme.color.a, 2);
    }
}
