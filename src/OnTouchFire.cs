/*
 * Polls input every frame and runs the fire action when a new mouse click or touch begins,
 * provided projectiles are not capped and time is not paused. Each shot adds one to the fireball
 * statistic. Pause disables the component, which stops Update from running.
 */
using UnityEngine;
using Analytics;

public class OnTouchFire : MonoBehaviour
{
    public ActionBase FireAction;

    void Update()
    {
        if (WantToFire) {
            if (CanFire) {
                GameStatisticsRepository.Instance.FireballCount++;

                FireAction.Act();
            }
        }
    }

    public void Pause()
    {
        enabled = false;
    }

    bool WantToFire
    {
        get {
            // A click and a touch in the same frame still give one shot, since Update acts at most
            // once per frame.
            return NewClickBegan || NewTouchBegan;
        }
    }

    bool CanFire {
        get {
            return !ProjectileRateGovernor.Instance.IsCapped() && Time.timeScale > 0;
        }
    }

    bool NewClickBegan {
        get {
            return Input.GetMouseButtonDown(0);
        }
    }

    bool NewTouchBegan {
        get {
            // Only touches in the Began phase count, so a finger held down from an earlier frame
            // does not fire again.
            for (var i=0; i<Input.touchCount; i++) {
                if (Input.GetTouch(i).phase == TouchPhase.Began) {
                    return true;
                }
            }
            return false;
        }
    }
}
