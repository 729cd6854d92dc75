/*
 * Hands out Colors in order and wraps to the first after the last. Reset restarts at the first
 * colour.
 */
using UnityEngine;

public class ColorCycler : MonoBehaviour
{
    public int ColorIndex;
    public Color[] Colors;

    public void Reset()
    {
        ColorIndex = 0;
    }

    public Color Next()
    {
        Color color = Colors[ColorIndex];

        IncrementCycle();

        return color;
    }

    void IncrementCycle()
    {
        ColorIndex++;

        // With three colours, Next returns indexes 0, 1, 2, 0 and so on. An empty Colors array
        // makes Next throw.
        if (ColorIndex >= Colors.Length)
        {
            ColorIndex = 0;
        }
    }
}
