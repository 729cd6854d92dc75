/*
 * Action that spawns a copy of Prefab at this object's position and rotation.
 */
using UnityEngine;

public class SpawnGameObjectAction : ActionBase
{
    public GameObject Prefab;

    public override void Act()
    {
        Instantiate(Prefab, transform.position, transform.rotation);
    }
}
