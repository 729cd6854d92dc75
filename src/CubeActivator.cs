/*
 * Activate shows this object and applies a material to it through MaterialChanger, and Deactivate
 * hides it again.
 */
using UnityEngine;

public class CubeActivator : MonoBehaviour
{
    public MaterialChanger MaterialChanger;

    public void Activate(Material material)
    {
        gameObject.SetActive(true);
        MaterialChanger.ChangeMaterial(material);
    }

    public void Deactivate()
    {
        gameObject.SetActive(false);
    }
}
