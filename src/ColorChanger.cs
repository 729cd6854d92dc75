/*
 * Sets one named shader colour, _TintColor by default, on each listed renderer's material.
 */
using UnityEngine;

public class ColorChanger : MonoBehaviour
{
    public Renderer[] Renderers;
    public string ColorName = "_TintColor";

    public void ChangeColor(Color color)
    {
        foreach (Renderer renderer in Renderers)
        {
            renderer.material.SetColor(ColorName, color);
        }
    }
}
