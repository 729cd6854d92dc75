/*
 * Consumes the day's reward, adds that many gems to the player, shows the amount through the
 * configured DailyRewardText format and plays a sound.
 */
using UnityEngine;

public class DailyAwardWindowInitializer : WindowInitializer
{
    public UILabel UILabel;
    public SoundEffectPlayer SoundEffectPlayer;

    public override void Initialize()
    {
        int reward = DailyRewardScheduler.Instance.ConsumeReward();
        PlayerSettings.Instance.AwardGems(reward);

        UILabel.text = LabelText(reward);

        SoundEffectPlayer.Play();
    }

    string LabelText(int reward)
    {
        return string.Format(AppConfig.Instance.DailyRewardText, reward);
    }
}
