/*
 * Returns sprites in order and wraps back to the first; with three sprites, successive calls give
 * 0, 1, 2, 0.
 */
using UnityEngine;

public class SpriteCycler
{
    Sprite[] sprites;
    int index;

    public SpriteCycler(Sprite[] sprites)
    {
        this.sprites = sprites;
    }

    public Sprite Next()
    {
        Sprite sprite = sprites[index];
        index = (index + 1) % sprites.Length;

        return sprite;
    }
}
