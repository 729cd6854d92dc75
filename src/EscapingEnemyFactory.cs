using System;
using UnityEngine;

public class EscapingEnemyFactory
{
    public static GameObject Create(Vector3 position, Material mat, int size)
    {
        GameObject EscapingEnemy = UnityEngine.Object.Instantiate(Prefab, position, Quaternion.identity) as GameObject;

        EscapingEnemy.GetComponent<EscapingEnemyInitializer>().Initialize(mat, size);

        return EscapingEnemy;
    }

    static GameObject Prefab { get { return PrefabRepository.Instance.EscapingEnemyPrefab; } }
}
