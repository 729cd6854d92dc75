/*
 * Drives the Home scene on the scene host and checks what each step leaves on screen and in saved
 * settings. HomeTest supplies window paths and two helpers: one loads Home with the daily reward
 * already taken, and one lists the active windows. The tests load scenes, tap widgets with
 * OnSelect or OnClick, and run frames. They then assert on open windows, labels, player settings
 * and the current scene.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The Home scene's paths and taps, for the tests that play in it.
/// </summary>
public abstract class HomeTest : SceneTest
{
    protected const string WINDOWS = "HomeUI/Windows/";
    protected const string MAIN = WINDOWS + "MainMenuWindow/";
    protected const string DIALOG = "HomeUI/Dialog/DialogWindow/Message";

    /// <summary>
    /// Stamping the reward date as now makes Home open on the main menu instead of the daily award
    /// window that a first load shows.
    /// </summary>
    protected static void LoadHomeWithRewardTaken()
    {
        PlayerSettings.Instance.LastRewardDate = DateTime.Now;
        Load("Home");
    }

    /// <summary>
    /// The true argument includes inactive transitioners, and the filter then keeps those whose own
    /// object is active, giving the names of the windows now shown.
    /// </summary>
    protected static string[] OpenWindows()
    {
        return Find("HomeUI/Windows").GetComponentsInChildren<WindowTransitioner>(true)
            .Where(window => window.gameObject.activeSelf).Select(window => window.name).ToArray();
    }
}

public class HomeTests : HomeTest
{
    const string GRID = WINDOWS + "CharacterWindow/Grid/";
    const string ICONS = WINDOWS + "MapWindow/Levels/";

    [Fact]
    public void HomeStartJoinsBillingRefreshesTheConfigAndOpensTheFirstWindow()
    {
        // Clearing the inventory first means HasInventory can only turn true through the scene
        // start.
        IapInventory.Instance.UpdateInventory(null);
        string config = Path.Combine(Application.persistentDataPath, "config.json");
        File.WriteAllText(config, "{\"dailyGemRewardAmount\": 3}");
        // The config is fetched from a local file URL, and its daily gem amount of 3 replaces the
        // default.
        Scenes.ConfigUrl = "file://" + config;
        // The fetched file has no notifications, so both scheduled ones must come from this cached
        // config.
        PlayerPrefs.SetString(AppConfigCache.KEY, "{\"scheduledNotifications\": [{\"date\": \"2030-01-01T12:00:00\", \"message\": \"ONE\"}, {\"date\": \"2030-02-01T08:30:00\", \"message\": \"TWO\"}]}");

        LoadHomeWithRewardTaken();
        Run(0.5f);

        // The "s" format is the sortable date-time pattern, so each entry reads as fire date, a
        // space and the message.
        Assert.Equal(new[] { "2030-01-01T12:00:00 ONE", "2030-02-01T08:30:00 TWO" },
            NotificationServices.scheduledLocalNotifications.Select(n => n.fireDate.ToString("s") + " " + n.alertBody));
        Assert.True(IapInventory.Instance.HasInventory);
        Assert.Equal(3, AppConfig.Instance.DailyGemRewardAmount);
        Assert.Equal(new[] { "MainMenuWindow" }, OpenWindows());
    }

    [Fact]
    public void TheFirstHomeStartOfADayGrantsTheDailyAwardOnce()
    {
        // A fresh folder has no reward date, so the first load opens the daily award and grants
        // the first-time 50 gems.
        Load("Home");
        Assert.Equal(new[] { "DailyAwardWindow" }, OpenWindows());
        Assert.Equal("DAILY REWARD\n50 GEMS", Text(WINDOWS + "DailyAwardWindow/Text"));
        Assert.Equal("50", Text("HomeUI/StatusBar/Gems"));

        Load("Home");
        Assert.Equal(new[] { "MainMenuWindow" }, OpenWindows());
        Assert.Equal(50, PlayerSettings.Instance.Gems);

        // A reward date one day back makes the next load grant the regular 10, taking the balance
        // from 50 to 60.
        PlayerSettings.Instance.LastRewardDate = DateTime.Now.AddDays(-1);
        Load("Home");
        Assert.Equal("DAILY REWARD\n10 GEMS", Text(WINDOWS + "DailyAwardWindow/Text"));
        Assert.Equal(60, PlayerSettings.Instance.Gems);
    }

    [Fact]
    public void TheDailyRewardComesBackWhenTheCalendarDayChanges()
    {
        Assert.True(DailyRewardScheduler.Instance.HasReward);
        Assert.Equal(50, DailyRewardScheduler.Instance.ConsumeReward());
        Assert.False(DailyRewardScheduler.Instance.HasReward);

        // Days are compared by calendar date: one second after today's midnight gives no reward,
        // and one second before it gives the regular 10.
        PlayerSettings.Instance.LastRewardDate = DateTime.Today.AddSeconds(1);
        Assert.False(DailyRewardScheduler.Instance.HasReward);
        PlayerSettings.Instance.LastRewardDate = DateTime.Today.AddSeconds(-1);
        Assert.True(DailyRewardScheduler.Instance.HasReward);
        Assert.Equal(10, DailyRewardScheduler.Instance.Reward);
    }

    [Fact]
    public void WindowButtonsStepAndJumpBetweenWindows()
    {
        Load("Home");
        Select(WINDOWS + "DailyAwardWindow/CollectButton");
        Assert.Equal(new[] { "MainMenuWindow" }, OpenWindows());

        // Next and previous respond to OnClick, not OnSelect, so the message is sent directly.
        Find(MAIN + "NextButton").SendMessage("OnClick");
        Assert.Equal(new[] { "CharacterWindow" }, OpenWindows());
        GameObject prev = new GameObject("PrevButton");
        prev.AddComponent<OnClickShowPrevWindow>().NavigationController = Find("HomeUI/Windows").GetComponent<NavigationController>();
        prev.SendMessage("OnClick");
        Assert.Equal(new[] { "MainMenuWindow" }, OpenWindows());

        Select(MAIN + "StoreButton");
        Assert.Equal(new[] { "StoreWindow" }, OpenWindows());
    }

    [Fact]
    public void HomeButtonsReturnToTheRememberedWindowUnlessTheyClearIt()
    {
        LoadHomeWithRewardTaken();
        Select(MAIN + "StoreButton");
        Load("Retry");
        // The Retry home button needs one more frame to load Home, which then reopens the
        // remembered store window.
        Select("Retry/HomeButton");
        Host.Frame(STEP);
        Assert.Equal(new[] { "StoreWindow" }, OpenWindows());

        GameObject button = new GameObject("HomeButton");
        button.AddComponent<OnSelectGotoHome>().DontShowLastOpenWindow = true;
        button.SendMessage("OnSelect", true);
        Host.Frame(STEP);
        Assert.Equal(new[] { "MainMenuWindow" }, OpenWindows());

        Load("Retry");
        new GameObject("Home").AddComponent<GotoHomeAction>().Act();
        Host.Frame(STEP);
        Assert.Equal("Home", Host.SceneName);
    }

    [Fact]
    public void ADialogActionShowsItsMessage()
    {
        LoadHomeWithRewardTaken();
        GameObject button = new GameObject("InfoButton");
        DialogDisplayAction action = button.AddComponent<DialogDisplayAction>();
        action.Message = "HELLO";
        // Selecting the button fires the action through OnSelectTrigger, which puts HELLO in the
        // dialog label.
        button.AddComponent<OnSelectTrigger>().Action = action;

        button.SendMessage("OnSelect", true);

        Assert.Equal("HELLO", Text(DIALOG));
    }

    [Fact]
    public void TheCharacterWindowShowsEachCharacterUnlockedOrLocked()
    {
        // 1000 points against the 5000 unlock threshold fill the points-locked progress bar to
        // 1000 / 5000 = 0.2.
        PlayerSettings.Instance.IncrementCumulativeScore(1000);
        LoadHomeWithRewardTaken();
        Select(MAIN + "EndlessButton");

        Assert.Equal(CharacterType.Spaceman, Find(GRID + "UnlockedCharacterSelector(Clone)").GetComponent<OnSelectSetCharacter>().CharacterType);
        Assert.Equal(0.2f, Find(GRID + "PointsLockedCharacterSelector(Clone)").GetComponent<UIProgressBar>().value);
        Assert.Equal("5000", Text(GRID + "PointsLockedCharacterSelector(Clone)/UnlocksAt"));
        Assert.Equal("  200", Text(GRID + "PurchaseLockedCharacterSelector(Clone)/Price"));

        // Reaching 5000 points and owning the Valkyrie outfit make three selectors unlocked after
        // a reload.
        PlayerSettings.Instance.IncrementCumulativeScore(4000);
        PlayerSettings.Instance.UnlockOutfit("Valkyrie");
        Load("Home");
        Assert.Equal(3, Find(GRID.TrimEnd('/')).GetComponentsInChildren<UnlockedCharacterSelectorInitializer>().Length);
    }

    [Fact]
    public void SelectingACharacterMovesOnToTheQuestMapOrTheEndlessRun()
    {
        GameOptions.CharacterType = CharacterType.Wizard;
        LoadHomeWithRewardTaken();
        // Entering the grid from Quests makes a selection open the map; from Endless it loads the
        // Game scene.
        Select(MAIN + "QuestsButton");
        Select(GRID + "UnlockedCharacterSelector(Clone)");
        Assert.Equal(CharacterType.Spaceman, GameOptions.CharacterType);
        Assert.Equal(new[] { "MapWindow" }, OpenWindows());

        // Resetting the registry keeps the reload from reopening the remembered map window.
        HomeOptions.WindowRegistry.Reset();
        Load("Home");
        Select(MAIN + "EndlessButton");
        Select(GRID + "UnlockedCharacterSelector(Clone)");
        Host.Frame(STEP);
        Assert.Equal("Game", Host.SceneName);
    }

    [Fact]
    public void QuestMapIconsShowTheirStateAndSetTheirLevelsRules()
    {
        // With only 1-1 completed, 1-2 shows the lock sprite and has no collider to tap.
        PlayerSettings.Instance.CompleteLevel("1-1");
        LoadHomeWithRewardTaken();
        Select(MAIN + "QuestsButton");
        Select(GRID + "UnlockedCharacterSelector(Clone)");
        Run(0.1f);

        GameObject locked = Find(ICONS + "Level1-2/OverworldIcon(Clone)");
        Assert.Equal("LockOverworldIcon", locked.GetComponent<UISprite>().spriteName);
        Assert.Null(locked.GetComponent<BoxCollider>());
        Assert.Equal("EmptyIcon", Find(ICONS + "Level1-1/OverworldIcon(Clone)").GetComponent<UISprite>().spriteName);
        PlayerSettings.Instance.UnlockLevel("1-2");
        Load("Home");
        Assert.Equal("FireballOverworldIcon", Find(ICONS + "Level1-2/OverworldIcon(Clone)").GetComponent<UISprite>().spriteName);

        // Tapping a level icon sets quest rules whose high score key and completion target come
        // from the level name.
        Select(ICONS + "Level1-1/OverworldIcon(Clone)");
        Assert.Equal("quest", GameOptions.GameRules.Name);
        Assert.Equal("HIGH_SCORE.1-1", GameOptions.GameRules.LocalHighScoreKey);
        Assert.Equal("1-1", GameOptions.GameRules.LevelToComplete);
    }
}
