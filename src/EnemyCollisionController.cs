/*
 * Handles an enemy being hit. A large enemy, one of size above 1, is replaced by an escaping
 * enemy, with a camera shake and fireworks. Any other enemy leaves a corpse and a pooled blood
 * pool. Either way the enemy goes back to the pool, the kill count rises and PointsForDeath is
 * scored.
 */
using UnityEngine;

public class EnemyCollisionController : MonoBehaviour
{
    public SpawnGameObjectAction BloodFountainSpawner;
    public SpawnGameObjectAction RegularBloodPoolSpawner;
    public SpawnGameObjectAction LargeBloodPoolSpawner;
    public SpawnGameObjectAction FireworksSpawner;

    public GameObject EnemyRoot;
    public MeshRenderer EnemyRenderer;
    public GameObjectRepooler GameObjectRepooler;
    public Transform Root;

    public int PointsForDeath = 100;

    int size;

    /// <summary>
    /// Must be called when the enemy is set up. An unset size stays 0, and the enemy is handled as
    /// small.
    /// </summary>
    public void Initialize(int size)
    {
        this.size = size;
    }

    void OnTriggerEnter(Collider other)
    {
        // Any trigger contact counts as a hit, with no check of the other collider's layer.
        Hit();
    }

    public void Hit()
    {
        if (IsLargeEnemy)
        {
            EscapingEnemyFactory.Create(transform.position, EnemyRenderer.material, size);
            CameraShaker.Instance.Shake();

            FireworksSpawner.Act();
        }
        else
        {
            EnemyCorpseFactory.Create(transform.position, EnemyRenderer.material, size);
            SpawnBloodPool();
        }

        // Repooling happens after the replacements are created from this enemy's position and
        // material.
        this.GameObjectRepooler.Remove();

        GameStatisticsRepository.Instance.EnemiesKilledCount++;
        ScoreController.Instance.AddPoints(PointsForDeath);
    }

    bool IsLargeEnemy { get { return size > 1; } }

    void SpawnBloodPool()
    {
        // The pool is parented to Root's parent, so it is not a child of the enemy being repooled.
        GameObject pool = ObjectPool.Instance.Dequeue("EnemyBloodPool", Root.parent, transform.position);

        pool.GetComponent<EnemyBloodPoolInitializer>().Initialize();
    }
}
