/*
 * Instantiates a corpse prefab at this object's position and rotation, initializes it with the
 * material and size, and destroys it after lifespan seconds.
 */
using UnityEngine;

public class DeadEnemySpawner : MonoBehaviour
{
    public GameObject DeadEnemyPrefab;
    public float lifespan;

    public void Spawn(Material mat, int size)
    {
        GameObject deadEnemy = Instantiate(DeadEnemyPrefab, transform.position, transform.rotation) as GameObject;

        deadEnemy.GetComponent<EnemyCorpseInitializer>().Initialize(mat, size);

        Destroy(deadEnemy, lifespan);
    }
}
