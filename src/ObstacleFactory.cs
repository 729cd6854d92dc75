/*
 * Takes a pooled "Obstacle" object at the given position under the given parent, passes height,
 * altitude and material to its initializer, and returns the configured object.
 */
using UnityEngine;

public class ObstacleFactory
{
    public static GameObject Create(Vector3 position, Transform parent, int height, int altitude, Material obstacleMaterial)
    {
        var gameObject = ObjectPool.Instance.Dequeue("Obstacle", parent, position);

        var obstacleInitializer = gameObject.GetComponent<ObstacleInitializer>();
        obstacleInitializer.Initialize(height, altitude, obstacleMaterial);

        return gameObject;
    }
}
