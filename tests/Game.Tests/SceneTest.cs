using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test runs the example's scenes on a fresh host, with PlayerPrefs in a folder of its own, and leaves the
/// game's static state and the host as it found them.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected const float STEP = 1 / 30f;

    readonly string persistentDataPath = Application.persistentDataPath;
    readonly string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid());
    readonly GameRules gameRules = GameOptions.GameRules;
    readonly CharacterType characterType = GameOptions.CharacterType;
    readonly WindowRegistry windowRegistry = HomeOptions.WindowRegistry;
    readonly CharacterWindowOptions.PostSelectAction postSelectAction = CharacterWindowOptions.OnSelectAction;
    readonly int score = ScoreRepository.Score;
    readonly string screenshotPath = DeathScreenshotRepository.LastScreenshotPath;

    protected SceneTest()
    {
        Directory.CreateDirectory(folder);
        Application.persistentDataPath = folder;
        HomeOptions.WindowRegistry = new WindowRegistry();
        GameOptions.GameRules = new GameRules();
        Host.Reset();
        Scenes.Register();
    }

    public void Dispose()
    {
        // An empty scene first, so that OnDestroy lets go of static listeners (Events, billing).
        Host.LoadScene(string.Empty);
        Host.Reset();
        IapInventory.Instance.UpdateInventory(null);
        Application.persistentDataPath = persistentDataPath;
        Directory.Delete(folder, true);
        GameOptions.GameRules = gameRules;
        GameOptions.CharacterType = characterType;
        HomeOptions.WindowRegistry = windowRegistry;
        CharacterWindowOptions.OnSelectAction = postSelectAction;
        ScoreRepository.Score = score;
        DeathScreenshotRepository.LastScreenshotPath = screenshotPath;
        Scenes.ConfigUrl = string.Empty;
    }

    /// <summary>
    /// Runs frames of game time at a fixed step.
    /// </summary>
    protected static void Run(float seconds)
    {
        for (float time = 0; time < seconds; time += STEP)
        {
            Host.Frame(STEP);
        }
    }

    protected static void Load(string scene)
    {
        Host.LoadScene(scene);
        Host.Frame(STEP);
    }

    protected static GameObject Find(string path)
    {
        return GameObject.Find(path);
    }

    protected static string Text(string path)
    {
        return Find(path).GetComponent<UILabel>().text;
    }

    /// <summary>
    /// Taps a widget as the UI toolkit does for a selectable button.
    /// </summary>
    protected static void Select(string path)
    {
        Find(path).SendMessage("OnSelect", true);
    }

    /// <summary>
    /// What the action writes to the log.
    /// </summary>
    protected static string Log(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
