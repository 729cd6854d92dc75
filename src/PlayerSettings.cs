/*
 * A lazily created singleton wraps PlayerPrefs to persist player progress, purchases, currency and
 * options. A boolean is stored only as the presence of its key: true writes a marker string, and
 * false deletes the key. Integer values read as 0 until first written. Per-item flags are built by
 * prefixing a level, sku or character name to a fixed key. Dates are stored as UTC strings, and
 * reading a missing date falls back to the current time.
 */
using System;
using UnityEngine;

public class PlayerSettings {
  private const string LAST_REWARD_DATE_KEY = "PLAYER_SETTINGS.LAST_REWARD_DATE";
  private const string CUMULATIVE_SCORE_KEY = "PLAYER_SETTINGS.CUMULATIVE_SCORE";
  private const string NUMBER_OF_PLAYS_KEY = "PLAYER_SETTINGS.NUMBER_OF_PLAYS";
  private const string SOUND_MUTE_KEY = "PLAYER_SETTINGS.MUTE.SOUND";
  private const string MUSIC_MUTE_KEY = "PLAYER_SETTINGS.MUTE.MUSIC";
  private const string UNLOCK_ALL_QUESTS_KEY = "PLAYER_SETTINGS.UNLOCK_ALL_QUESTS";
  private const string GEMS_KEY = "PLAYER_SETTINGS.GEMS";
  private const string ADS_DISABLED_KEY = "PLAYER_SETTINGS.ADS_DISABLED";
  private static PlayerSettings instance;
  
  /// <summary>
  /// This is a plain object, not a MonoBehaviour, so it needs no scene object and lives for the
  /// whole process once created.
  /// </summary>
  public static PlayerSettings Instance {
    get {
      if (instance == null) {
        instance = new PlayerSettings();
      }
      return instance;
    }
  }
  
  public void Reset() {
    // Clears every PlayerPrefs key the app has stored, not only the keys named in this class.
    PlayerPrefs.DeleteAll();
  }

  /// <summary>
  /// Stored inverted as a mute flag, so a fresh install has no key and reports music on. Setting
  /// true deletes the key.
  /// </summary>
  public bool MusicEnabled {
    get {
      return !GetBool(MUSIC_MUTE_KEY);
    }
    set {
      SetBool(MUSIC_MUTE_KEY, !value);
    }
  }
  
  public bool SoundEnabled {
    get {
      return !GetBool(SOUND_MUTE_KEY);
    }
    set {
      SetBool(SOUND_MUTE_KEY, !value);
    }
  }
  
  public bool IsAdsDisabled {
    get {
      return GetBool(ADS_DISABLED_KEY);
    }
    set {
      SetBool(ADS_DISABLED_KEY, value);
    }
  }

  
  /// <summary>
  /// Only presence matters; the stored string is never read, so any value under the key counts as
  /// true.
  /// </summary>
  private bool GetBool(string key) {
    return PlayerPrefs.HasKey(key);
  }
  
  /// <summary>
  /// False deletes the key instead of storing a marker, which keeps GetBool's presence check
  /// consistent.
  /// </summary>
  private void SetBool(string key, bool isOn) {
    if (isOn) {
      PlayerPrefs.SetString(key, "on");
    } else {
      PlayerPrefs.DeleteKey(key);
    }
  }
  
  /// <summary>
  /// Each GameRules supplies its own key, so every rule set keeps a separate local high score.
  /// </summary>
  public int HighScore(GameRules gameRules) {
    return HighScore(gameRules.LocalHighScoreKey);
  }
  
  public int HighScore(string highScoreKey) {
    if (PlayerPrefs.HasKey(highScoreKey)) {
      return PlayerPrefs.GetInt(highScoreKey);      
    } else {
      return 0;
    }
  }
  
  public int CumulativeScore {
    get {
      if (PlayerPrefs.HasKey(CUMULATIVE_SCORE_KEY)) {
        return PlayerPrefs.GetInt(CUMULATIVE_SCORE_KEY);
      } else {
        return 0;
      }
    }
  }
  
  public void IncrementCumulativeScore(int score) {
    // Read-modify-write: a stored 120 plus a score of 30 stores 150.
    PlayerPrefs.SetInt(CUMULATIVE_SCORE_KEY, CumulativeScore + score);
  }
  
  public int Gems {
    get {
      if (PlayerPrefs.HasKey(GEMS_KEY)) {
        return PlayerPrefs.GetInt(GEMS_KEY);
      } else {
        return 0;
      }
    }
  }
  
  public void AwardGems(int number) {
    PlayerPrefs.SetInt(GEMS_KEY, Gems + number);
  }
  
  /// <summary>
  /// The check and deduction run synchronously before either callback. With 50 gems, spending 30
  /// stores 20 and calls onComplete. Spending 60 changes nothing and calls onFailure.
  /// </summary>
  public void SpendGems(int number, Action onComplete, Action onFailure) {
    if (Gems >= number) {
      PlayerPrefs.SetInt(GEMS_KEY, Gems - number);
      onComplete();
    } else {
      onFailure();
    }
    
  }
  
  public int NumberOfPlays {
    get {
      if (PlayerPrefs.HasKey(NUMBER_OF_PLAYS_KEY)) {
        return PlayerPrefs.GetInt(NUMBER_OF_PLAYS_KEY);
      } else {
        return 0;
      }
    }
  }
  
  public void IncrementNumberOfPlays() {
    PlayerPrefs.SetInt(NUMBER_OF_PLAYS_KEY, NumberOfPlays + 1);
  }
  
  public void SetHighScore(GameRules gameRules, int score) {
    SetHighScore(gameRules.LocalHighScoreKey, score);
  }
  
  public void SetHighScore(string highScoreKey, int score) {
    // Overwrites unconditionally, so callers must compare against HighScore before calling.
    PlayerPrefs.SetInt(highScoreKey, score);
  }
  
  public void UnlockAllQuests() {
    SetBool(UNLOCK_ALL_QUESTS_KEY, true);
  }

  public bool IsLevelUnlocked(string level) {
    // The global unlock flag overrides per-level flags. For example, level "2" reads the key
    // LEVEL_UNLOCKED.2 but is also unlocked once UnlockAllQuests has run.
    return GetBool("LEVEL_UNLOCKED." + level) || GetBool(UNLOCK_ALL_QUESTS_KEY);
  }

  public void UnlockLevel(string level) {
    SetBool("LEVEL_UNLOCKED." + level, true);
  }

  public bool HasCompletedLevel(string level) {
    return GetBool("LEVEL_COMPLETED." + level);
  }
  
  public void CompleteLevel(string level) {
    SetBool("LEVEL_COMPLETED." + level, true);
  }
  
  public void PurchaseProduct(string sku) {
    SetBool("PURCHASED." + sku, true);
  }
  
  public bool HasPurchased(string sku) {
    return GetBool("PURCHASED." + sku);
  }
  
  public void UnlockOutfit(string characterName) {
    SetBool("UNLOCKED_OUTFIT." + characterName, true);
  }
  
  public bool HasUnlockedOutfit(string characterName) {
    return GetBool("UNLOCKED_OUTFIT." + characterName);
  }

  /// <summary>
  /// True until LastRewardDate is first assigned.
  /// </summary>
  public bool HasNeverReceivedReward {
    get {
      return !HasLastRewardDate;
    }
  }
  
  public bool HasLastRewardDate {
    get {
      return PlayerPrefs.HasKey(LAST_REWARD_DATE_KEY);
    }
  }
  
  public DateTime LastRewardDate {
    get {
      return GetDateTime(LAST_REWARD_DATE_KEY);
    }
    set {
      SetDateTime(LAST_REWARD_DATE_KEY, value);
    }
  }
  
  private void SetDateTime(string key, DateTime time) {
    // The "u" format gives a sortable UTC string ending in "Z" that DateTime.Parse reads back as local time.
    PlayerPrefs.SetString(key, time.ToUniversalTime().ToString("u"));
  }
  
  private DateTime GetDateTime(string key) {
    // Passing null as the default lets a missing key be told apart from any stored string.
    var valueAsString = PlayerPrefs.GetString(key, null);
    if (valueAsString == null) {
      // A missing key returns the current time, so callers use HasLastRewardDate to tell "never
      // rewarded" from a real date.
      return DateTime.Now;
    } else {
      return DateTime.Parse(valueAsString);
    }
  }
}
