/*
 * Runs the Launch scene against a config fetched from a local file URL and checks that it moves on
 * to Home either way. A readable file's values replace the defaults. A missing file leaves the
 * first gem reward at its default of 50.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LaunchTests : SceneTest
{
    [Fact]
    public void LaunchCachesTheFetchedConfigAndMovesOnHome()
    {
        string config = Path.Combine(Application.persistentDataPath, "config.json");
        File.WriteAllText(config, "{\"dailyRewardText\": \"FETCHED {0}\", \"firstGemRewardAmount\": 7}");
        Scenes.ConfigUrl = "file://" + config;

        Load("Launch");
        Run(0.5f);

        Assert.Equal("Home", Host.SceneName);
        Assert.Equal(7, AppConfig.Instance.FirstGemRewardAmount);
        Assert.Equal("FETCHED {0}", AppConfig.Instance.DailyRewardText);
    }

    [Fact]
    public void AFailedFetchKeepsTheDefaultConfigAndStillMovesOn()
    {
        Scenes.ConfigUrl = "file://" + Path.Combine(Application.persistentDataPath, "missing.json");

        Load("Launch");
        Run(0.5f);

        Assert.Equal("Home", Host.SceneName);
        Assert.Equal(50, AppConfig.Instance.FirstGemRewardAmount);
    }
}
