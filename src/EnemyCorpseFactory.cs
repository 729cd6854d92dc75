/*
 * Instantiates the corpse prefab from PrefabRepository at the position with no rotation, then
 * passes it the enemy's material and size.
 */
using System;
using UnityEngine;

public class EnemyCorpseFactory
{
    public static GameObject Create(Vector3 position, Material mat, int size)
    {
        GameObject enemyCorpse = UnityEngine.Object.Instantiate(EnemyCorpsePrefab, position, Quaternion.identity) as GameObject;

        enemyCorpse.GetComponent<EnemyCorpseInitializer>().Initialize(mat, size);

        return enemyCorpse;
    }

    static GameObject EnemyCorpsePrefab { get { return PrefabRepository.Instance.EnemyCorpsePrefab; } }
}
