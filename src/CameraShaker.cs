/*
 * Access point for camera shakes. It is found by the CameraShaker tag, cached, and forwards each
 * Shake call to its GameObjectShaker.
 */
using UnityEngine;

public class CameraShaker : MonoBehaviour
{
    public GameObjectShaker GameObjectShaker;

    private static CameraShaker instance;
    public static CameraShaker Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindWithTag("CameraShaker").GetComponent<CameraShaker>();
            }

            return instance;
        }
    }

    public void Shake()
    {
        GameObjectShaker.Shake();
    }
}
