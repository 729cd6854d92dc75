/*
 * Takes a pooled "Lava" object at the given position under the given parent, starts its particle
 * effects through its initializer, and returns it.
 */
using UnityEngine;

public class LavaFactory
{
    public static GameObject Create(Vector3 position, Transform parent)
    {
        var gameObject = ObjectPool.Instance.Dequeue("Lava", parent, position);

        var lavaInitializer = gameObject.GetComponent<LavaInitializer>();
        lavaInitializer.Initialize();

        return gameObject;
    }
}
