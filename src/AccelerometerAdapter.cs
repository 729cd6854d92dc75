/*
 * Exposes the device's current acceleration vector as a property, read fresh on each access.
 */
using UnityEngine;

public class AccelerometerAdapter : MonoBehaviour
{
    public Vector3 Input { get { return UnityEngine.Input.acceleration; } }
}
