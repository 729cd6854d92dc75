/*
 * Instantiates the escaping enemy prefab from PrefabRepository at the position with no rotation,
 * then hands it the hit enemy's material and size.
 */
using System;
using UnityEngine;

public class EscapingEnemyFactory
{
    public static GameObject Create(Vector3 position, Material mat, int size)
    {
        GameObject escapingEnemy = UnityEngine.Object.Instantiate(Prefab, position, Quaternion.identity) as GameObject;

        escapingEnemy.GetComponent<EscapingEnemyInitializer>().Initialize(mat, size);

        return escapingEnemy;
    }

    static GameObject Prefab { get { return PrefabRepository.Instance.EscapingEnemyPrefab; } }
}
