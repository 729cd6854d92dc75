/*
 * Puts the target at the given altitude on local Y and sets local X and Z to zero.
 */
using UnityEngine;

public class ObstacleLifter : MonoBehaviour
{
    public Transform Target;

    public void Initialize(int altitude)
    {
        Target.localPosition = new Vector3(0, altitude);
    }
}
