/*
 * Checks game rules during play and when merged from a level. Quiet games are run frame by frame
 * to watch shots, deaths and high scores, and a hand-built Level is merged into fresh GameRules to
 * compare each field.
 */
using UnityEngine;
using Xunit;

public class RulesTests : RunTest
{
    [Fact]
    public void TheCannonStaysCappedWhileAShotFliesUntilTheProjectileWallTakesIt()
    {
        // Only one fireball flies at a time: a second shot a second later adds none, and firing
        // works again once the projectile wall removes the first.
        LoadQuietGame();
        Fire();
        Run(1);
        Fire();
        Assert.Single(Named("Fireball(Clone)"));

        RunUntil(() => Named("Fireball(Clone)").Length == 0);
        Assert.Empty(Named("Fireball(Clone)"));
        Fire();
        Assert.Single(Named("Fireball(Clone)"));
        RunUntil(() => Named("Fireball(Clone)").Length == 0);
    }

    [Fact]
    public void ALevelsRulesOverwriteItsFieldsAndANamelessLevelTurnsScoresAndCompletionOff()
    {
        Level level = new Level();
        level.Name = "2-3";
        level.Chunks = 12;
        level.PlayerSpeed = 9;
        level.ThemeName = "CRYPT";
        level.NextLevelNames = new[] { "2-4" };
        level.StartingLayout = new TextAsset("Start", "e");
        level.ProceduralGeneratorSettings = Quiet();
        // The portrait override, set before merging, survives it, while the level name yields the
        // high score key, leaderboard id and level to complete.
        GameRules rules = new GameRules();
        rules.OverridePortraitSpriteName = "WizardPortrait";
        rules.MergeLevelSpecificRules(level);

        Assert.Equal(new object[] { 12, 9f, "CRYPT", "2-4", "LevelComplete", level.StartingLayout, level.ProceduralGeneratorSettings },
            new object[] { rules.ChunksPerGame, rules.ForwardSpeed, rules.ForcedThemeName, rules.NextLevelNames[0], rules.SceneAfterComplete, rules.StartingLayout, rules.ProceduralGeneratorSettings });
        Assert.Equal(new[] { "HIGH_SCORE.2-3", "DungeonHighway.HighScore.2-3", "2-3" }, new[] { rules.LocalHighScoreKey, rules.GameCenterLeaderboardId, rules.LevelToComplete });
        Assert.Equal(new[] { "hardcore", "WizardPortrait", "Retry" }, new[] { rules.Name, rules.OverridePortraitSpriteName, rules.SceneAfterDeath });

        // An empty name turns off high score, leaderboard and completion support on the same
        // rules.
        level.Name = string.Empty;
        rules.MergeLevelSpecificRules(level);
        Assert.False(rules.SupportsHighScore || rules.SupportsGameCenterLeaderboard || rules.HasLevelToComplete);
    }

    [Fact]
    public void ADeathKeepsABetterHighScoreAndARunWithoutAHighScoreKeyStoresNone()
    {
        // The stored 5000 beats a run that dies at once, so it stays.
        PlayerSettings.Instance.SetHighScore("HIGH_SCORE.HARDCORE", 5000);
        LoadQuietGame();
        HealthController.Instance.TakeDamage();
        Run(2.6f);
        Assert.Equal(5000, PlayerPrefs.GetInt("HIGH_SCORE.HARDCORE"));

        // With an empty high score key the death still leads to Retry, nothing is saved under an
        // empty key, and both runs count as plays.
        GameOptions.GameRules.LocalHighScoreKey = string.Empty;
        LoadQuietGame();
        Run(0.5f);
        HealthController.Instance.TakeDamage();
        Run(2.6f);
        Assert.Equal("Retry", Host.SceneName);
        Assert.False(PlayerPrefs.HasKey(string.Empty));
        Assert.Equal(2, PlayerSettings.Instance.NumberOfPlays);
    }
}
