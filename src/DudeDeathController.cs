/*
 * Runs the death sequence. It slows the dude to a stop, switches to the die animation, spawns a
 * blood pool, hides the shadow, plays the death sound and ends the game toward the death scene.
 */
using UnityEngine;

public class DudeDeathController : MonoBehaviour
{
    public GameEnder GameEnder;
    public DudeAnimator DudeAnimator;
    public DudeMotionArrester DudeMotionArrester;
    public SpawnGameObjectAction BloodPoolSpawnAction;
    public GameObject DudeShadow;
    public SoundEffectPlayer DeathSoundEffect;

    private static DudeDeathController instance;
    public static DudeDeathController Instance
    {
        get
        {
            if (instance == null)
            {
                // Looked up on the object tagged Dolly and cached after the first access.
                instance = GameObject.FindWithTag("Dolly").GetComponent<DudeDeathController>();
            }

            return instance;
        }
    }

    public void Die()
    {
        // The slowdown is a two-second tween, while EndGame below is called in the same frame.
        DudeMotionArrester.SlowToStop();
        DudeAnimator.Die();

        BloodPoolSpawnAction.Act();
        DisableShadow();

        DeathSoundEffect.Play();

        GameEnder.EndGame(GameOptions.GameRules.SceneAfterDeath);
    }

    void DisableShadow()
    {
        DudeShadow.SetActive(false);
    }
}
