/*
 * Uses one shared instance to decide whether a gem reward is due and its size, based on reward
 * state stored in PlayerSettings.
 */
using System;
using UnityEngine;

public class DailyRewardScheduler
{
    public static DailyRewardScheduler Instance = new DailyRewardScheduler();

    public bool HasReward
    {
        get
        {
            return IsFirstLoginOfCalandarDay;
        }
    }

    bool IsFirstLoginOfCalandarDay
    {
        get
        {
            // Today is midnight, while the stored date comes from Now. A reward taken at 23:00
            // yesterday is earlier than midnight, so a new one is due. One taken at 08:00 today is
            // not earlier, so none is due.
            return PlayerSettings.Instance.HasNeverReceivedReward || DateTime.Today > PlayerSettings.Instance.LastRewardDate;
        }
    }

    public int Reward
    {
        get
        {
            // The first reward ever uses FirstGemRewardAmount, and later ones use
            // DailyGemRewardAmount.
            return PlayerSettings.Instance.HasNeverReceivedReward ? AppConfig.Instance.FirstGemRewardAmount : AppConfig.Instance.DailyGemRewardAmount;
        }
    }

    public int ConsumeReward()
    {
        // The amount is read before the date is recorded.
        int reward = Reward;

        RecordLogin();

        return reward;
    }

    void RecordLogin()
    {
        PlayerSettings.Instance.LastRewardDate = System.DateTime.Now;
    }
}
