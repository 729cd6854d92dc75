/*
 * Exercises the audio switches, cheats, credits, the website button, story scenes and
 * PlayerSettings flags. Most tests build a bare button in code, set its fields and send it the UI
 * message it handles. They then run frames and read sprites, audio state, prefs or the current
 * scene. Reloading a scene between steps shows that a setting was saved rather than held by the
 * scene.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SettingsTests : HomeTest
{
    /// <summary>
    /// Creates a GameObject with the given name and only component T, so a test can later Find it
    /// by that name.
    /// </summary>
    static T Button<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    static string Sprite(string path)
    {
        return Find(path).GetComponent<UISprite>().spriteName;
    }

    static bool MusicPlays()
    {
        return Find("MusicPlayer/Music").GetComponent<AudioSource>().isPlaying;
    }

    /// <summary>
    /// Builds a button whose swapper drives a sprite on the same object, then runs one frame; after
    /// that frame its sprite and the listener volume already match the saved state.
    /// </summary>
    static void FlipSound()
    {
        OnClickFlipSound flip = Button<OnClickFlipSound>("FlipSound");
        flip.Swapper = flip.gameObject.AddComponent<SpriteSwapper>();
        flip.Swapper.UISprite = flip.gameObject.AddComponent<UISprite>();
        flip.Swapper.OnSpriteName = "SoundOn";
        flip.Swapper.OffSpriteName = "SoundOff";
        Host.Frame(STEP);
    }

    static void Story(float delay)
    {
        Host.LoadScene("Story");
        GameObject story = new GameObject("Story");
        story.tag = "AutoTransitioner";
        AutoTransitioner transitioner = story.AddComponent<AutoTransitioner>();
        transitioner.NextScene = "Home";
        transitioner.Delay = delay;
    }

    [Fact]
    public void MusicAndSoundButtonsTurnThemOffAndOnAcrossRestarts()
    {
        LoadHomeWithRewardTaken();
        Assert.True(MusicPlays());
        Find(MAIN + "MusicButton").SendMessage("OnClick");
        Find(MAIN + "SoundButton").SendMessage("OnClick");
        Assert.False(MusicPlays());

        // Rewinding the reward date brings back the daily award window, whose audio stays silent
        // with sound off; once it is collected, the menu buttons show their off sprites.
        PlayerSettings.Instance.LastRewardDate = DateTime.Now.AddDays(-1);
        Load("Home");
        Assert.False(MusicPlays());
        Assert.False(Find(WINDOWS + "DailyAwardWindow").GetComponent<AudioSource>().isPlaying);
        Select(WINDOWS + "DailyAwardWindow/CollectButton");
        Assert.Equal(("MusicOff", "SoundOff"), (Sprite(MAIN + "MusicButton"), Sprite(MAIN + "SoundButton")));

        Find(MAIN + "MusicButton").SendMessage("OnClick");
        Find(MAIN + "SoundButton").SendMessage("OnClick");
        Assert.True(MusicPlays());
        Assert.True(PlayerSettings.Instance.SoundEnabled);
        Assert.Equal(("MusicOn", "SoundOn"), (Sprite(MAIN + "MusicButton"), Sprite(MAIN + "SoundButton")));
    }

    [Fact]
    public void FlipSoundMutesTheListenerAcrossRestarts()
    {
        FlipSound();
        Find("FlipSound").SendMessage("OnClick");
        Assert.Equal(0, AudioListener.volume);

        // Volume is forced back to 1 in the new scene, so the 0 read after the new button's first
        // frame comes from the saved mute state; unmuting then leaves no MUTE key.
        Host.LoadScene("Options");
        AudioListener.volume = 1;
        FlipSound();
        Assert.Equal(("SoundOff", 0f), (Sprite("FlipSound"), AudioListener.volume));
        Find("FlipSound").SendMessage("OnClick");
        Assert.Equal(1, AudioListener.volume);
        Assert.False(PlayerPrefs.HasKey("MUTE"));
    }

    [Fact]
    public void CheatButtonsAddPointsUnlockQuestsAndResetTheGame()
    {
        LoadHomeWithRewardTaken();
        Button<OnSelectLoadCheats>("CheatsButton").SendMessage("OnSelect", true);
        Host.Frame(STEP);
        Assert.Equal("CHEATS", Host.SceneName);

        // Points is set before the click, and the 500 then shows up in the cumulative score;
        // unlocking all quests includes 2-3.
        Button<OnClickAddPoints>("AddPoints").Points = 500;
        Find("AddPoints").SendMessage("OnClick");
        Button<OnSelectUnlockAllQuests>("UnlockAll").SendMessage("OnSelect", true);
        Assert.Equal((500, true), (PlayerSettings.Instance.CumulativeScore, PlayerSettings.Instance.IsLevelUnlocked("2-3")));

        // Reset clears the score, the unlocks and the reward date.
        Button<OnSelectResetGame>("Reset").SendMessage("OnSelect", true);
        Assert.Equal((0, false), (PlayerSettings.Instance.CumulativeScore, PlayerSettings.Instance.IsLevelUnlocked("2-3")));
        Assert.True(PlayerSettings.Instance.HasNeverReceivedReward);
    }

    [Fact]
    public void CreditsScrollThenStopAndFadeInTheHomeButton()
    {
        LoadHomeWithRewardTaken();
        Select(MAIN + "CreditsButton");
        Host.Frame(STEP);
        Assert.Equal("Credits", Host.SceneName);
        // The home label starts fully transparent and is handed to the scroller to fade in to
        // white.
        LabelFader fader = Button<LabelFader>("HomeButton");
        fader.UILabel = fader.gameObject.AddComponent<UILabel>();
        fader.UILabel.color = fader.FadeOutColor = new Color(1, 1, 1, 0);
        fader.FadeInColor = Color.white;
        Transform credits = Button<CreditsScroller>("Credits").transform;
        credits.GetComponent<CreditsScroller>().HomeButtonFader = fader;

        // Credits hold at y 0 for 2.9 seconds, then scroll down. After 42 more seconds they sit
        // between -6210 and -6180. Two further seconds leave them still, with the label opaque.
        Run(2.9f);
        Assert.Equal(0, credits.localPosition.y);
        Run(42);
        float stop = credits.localPosition.y;
        Assert.InRange(stop, -150 * 41.4f, -150 * 41.2f);
        Run(2);
        Assert.Equal((stop, 1f), (credits.localPosition.y, fader.UILabel.color.a));
    }

    [Fact]
    public void TheWebsiteButtonSendsItsHitThenOpensTheUrl()
    {
        LoadHomeWithRewardTaken();
        // The captured console output must show the OpenWebsite hit line before the OpenURL line.
        string log = Log(() => Select(MAIN + "WebsiteButton"));

        Assert.Matches("category=OpenWebsite action=https://example.com/.*\\n.*OpenURL: https://example.com/", log);
    }

    [Fact]
    public void AStoryMovesOnAfterItsDelayOrAtOnceWhenSkipped()
    {
        // About 57 frames cover 1.9 seconds of a 2-second delay and leave the story in place; 6
        // more carry it into Home.
        Story(2);
        Run(1.9f);
        Assert.Equal("Story", Host.SceneName);
        Run(0.2f);
        Assert.Equal("Home", Host.SceneName);

        Story(10);
        Host.Frame(STEP);
        Button<OnSelectSkipAutoTransition>("SkipButton").SendMessage("OnSelect", true);
        Host.Frame(STEP);
        Assert.Equal("Home", Host.SceneName);
    }

    [Fact]
    public void PlayerSettingsFlagsAreOnWhileTheirKeyIsSaved()
    {
        // A flag reads as on while its mute key is absent: turning music off writes the key and
        // leaves sound on, and turning it on deletes the key.
        PlayerSettings settings = PlayerSettings.Instance;
        Assert.True(settings.MusicEnabled && settings.SoundEnabled && !settings.IsAdsDisabled);
        settings.MusicEnabled = false;
        Assert.True(PlayerPrefs.HasKey("PLAYER_SETTINGS.MUTE.MUSIC") && settings.SoundEnabled);
        settings.MusicEnabled = true;
        Assert.False(PlayerPrefs.HasKey("PLAYER_SETTINGS.MUTE.MUSIC"));

        // Completing 1-3 does not unlock it, and unlocking 1-2 does not complete it;
        // UnlockAllQuests then unlocks 1-3.
        settings.UnlockLevel("1-2");
        settings.CompleteLevel("1-3");
        Assert.Equal((true, false, false), (settings.IsLevelUnlocked("1-2"), settings.IsLevelUnlocked("1-3"), settings.HasCompletedLevel("1-2")));
        settings.UnlockAllQuests();
        Assert.True(settings.IsLevelUnlocked("1-3"));
    }

    [Fact]
    public void TheLastRewardDateReadsBackAsSaved()
    {
        DateTime lateAtNight = new DateTime(2026, 3, 1, 23, 30, 0);
        Assert.True(PlayerSettings.Instance.HasNeverReceivedReward);

        PlayerSettings.Instance.LastRewardDate = lateAtNight;

        Assert.False(PlayerSettings.Instance.HasNeverReceivedReward);
        Assert.Equal(lateAtNight, PlayerSettings.Instance.LastRewardDate);
    }
}
