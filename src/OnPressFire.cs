/*
 * On a press, counts a fireball and raises a FireEvent, unless the projectile rate governor is
 * capped or time is paused.
 */
using UnityEngine;
using Analytics;

public class OnPressFire : MonoBehaviour
{
    private void OnPress(bool isDown)
    {
        if (isDown && CanFire) {
            GameStatisticsRepository.Instance.FireballCount++;
            Events.instance.Raise(new FireEvent());
        }
    }

    public void Pause()
    {
        enabled = false;
    }

    bool CanFire
    {
        get {
            // A time scale of zero, as set by the pause button, blocks firing.
            return !ProjectileRateGovernor.Instance.IsCapped() && Time.timeScale > 0;
        }
    }
}
