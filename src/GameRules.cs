/*
 * Serializable settings for one mode of play, which default to the hardcore endless mode and which
 * a level can overwrite. The Has and Supports properties treat an empty string or a null asset as
 * absent, and other code branches on them. The layout collection properties parse their text
 * assets again on every read.
 */
using UnityEngine;

[System.Serializable]
public class GameRules {
	public string Name = "hardcore";
	public string OverridePortraitSpriteName = string.Empty;
	public string LocalHighScoreKey = "HIGH_SCORE.HARDCORE";
	public string GameCenterLeaderboardId = "DungeonHighway.HighScore.Hardcore";
	public string LevelToComplete = string.Empty;
	public TextAsset StartingLayout;
	public TextAsset EndingLayout;
	public string[] NextLevelNames = new string[0];
	public string SceneAfterComplete = "LevelComplete";
	public string SceneAfterDeath = "Retry";
	public string StoryLine = string.Empty;
	public float ForwardSpeed = 13f;
	public int ChunksPerGame = 9999;
	public int ChunksPerTheme = 16;
	public string ForcedThemeName = string.Empty;

	public ProceduralGeneratorSettings ProceduralGeneratorSettings = new ProceduralGeneratorSettings();

	/// <summary>
	/// Overwrites every field a level drives; Name, OverridePortraitSpriteName and SceneAfterDeath
	/// keep their prior values.
	/// </summary>
	public void MergeLevelSpecificRules(Level level) {
		NextLevelNames = level.NextLevelNames;
		ChunksPerGame = level.Chunks;
		ForcedThemeName = level.ThemeName;
		ForwardSpeed = level.PlayerSpeed;
		SceneAfterComplete = level.SceneAfterComplete;
		StoryLine = level.StoryLine;
		StartingLayout = level.StartingLayout;
		EndingLayout  = level.EndingLayout;

		// A named level gets its own keys, so level Cave yields HIGH_SCORE.Cave. An unnamed level
		// clears the keys, which turns off high score, leaderboard and completion tracking.
		if(level.Name != string.Empty) {
			LocalHighScoreKey = "HIGH_SCORE." + level.Name;
			GameCenterLeaderboardId = "DungeonHighway.HighScore." + level.Name;
			LevelToComplete = level.Name;
		} else {
			LocalHighScoreKey = string.Empty;
			GameCenterLeaderboardId = string.Empty;
			LevelToComplete = string.Empty;
		}

		ProceduralGeneratorSettings = level.ProceduralGeneratorSettings;
	}

	public bool HasStoryLine {
		get { return StoryLine != string.Empty; }
	}

	public bool HasOverridePortraitSpriteName {
		get { return OverridePortraitSpriteName != string.Empty; }
	}

	public bool SupportsHighScore {
		get { return LocalHighScoreKey != string.Empty; }
	}

	public bool SupportsGameCenterLeaderboard {
		get { return GameCenterLeaderboardId != string.Empty; }
	}

	public bool HasLevelToComplete {
		get { return LevelToComplete != string.Empty; }
	}

	public bool HasStartingLayout {
		get { return StartingLayout != null; }
	}

	/// <summary>
	/// Each read builds a new array, and with no StartingLayout it returns an empty array, never
	/// null.
	/// </summary>
	public ChunkLayout[] StartingLayoutCollection {
		get { 
			if(HasStartingLayout) {
				return HandmadeLayoutCollectionFactory.Create(StartingLayout);
			}
			return new ChunkLayout[0];
		}
	}

	public bool HasEndingLayout {
		get { return EndingLayout != null; }
	}

	/// <summary>
	/// Same rule as the starting collection: a fresh parse on each read, or an empty array when
	/// there is no EndingLayout.
	/// </summary>
	public ChunkLayout[] EndingLayoutCollection {
		get { 
			if(HasEndingLayout) {
				return HandmadeLayoutCollectionFactory.Create(EndingLayout);
			}
			return new ChunkLayout[0];
		}
	}
}
