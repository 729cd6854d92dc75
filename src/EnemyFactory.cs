/*
 * Takes an Enemy from the object pool under the given parent at the position, then sets its
 * material and size.
 */
using UnityEngine;

public class EnemyFactory
{
    public static GameObject Create(Vector3 position, Transform parent, Material enemyMaterial, int size)
    {
        GameObject enemy = ObjectPool.Instance.Dequeue("Enemy", parent, position);
        enemy.GetComponent<EnemyInitializer>().Initialize(enemyMaterial, size);

        return enemy;
    }
}
