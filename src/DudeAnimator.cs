/*
 * Plays a character's sprite animation. Initialize loads run and die frames by the character's
 * prefixes, selects the run frames and starts a loop. The loop shows the next frame of the active
 * cycler every TimeBetweenFrames seconds. Run and Die only swap which cycler the loop reads.
 */
using System.Collections;
using UnityEngine;

public class DudeAnimator : MonoBehaviour
{
    public SpriteRenderer SpriteRenderer;

    SpriteCycler activeSpriteCycler;
    SpriteCycler runSpriteCycler;
    SpriteCycler dieSpriteCycler;

    public float TimeBetweenFrames = 0.125f;

    public void Initialize(Character character)
    {
        runSpriteCycler = GenerateSpriteCyclerForPrefix(character.RunSpritePrefix);
        dieSpriteCycler = GenerateSpriteCyclerForPrefix(character.DieSpritePrefix);

        // Run must come before the loop starts, because the loop's first step reads the active
        // cycler at once.
        Run();

        StartCoroutine(WaitThenDisplayNextFrame());
    }

    SpriteCycler GenerateSpriteCyclerForPrefix(string prefix)
    {
        return new SpriteCycler(SpriteResourceLoader.LoadAllWithPrefix(prefix));
    }

    public void Run()
    {
        activeSpriteCycler = runSpriteCycler;
    }

    public void Die()
    {
        activeSpriteCycler = dieSpriteCycler;
    }

    IEnumerator WaitThenDisplayNextFrame()
    {
        // A frame is shown before the wait, so the first sprite appears as soon as Initialize
        // runs.
        SpriteRenderer.sprite = activeSpriteCycler.Next();
        yield return new WaitForSeconds(TimeBetweenFrames);
        StartCoroutine(WaitThenDisplayNextFrame());
    }
}
