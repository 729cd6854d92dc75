/*
 * Gives the corpse the enemy's material and size, then destroys it after Lifespan seconds, 0.15 by
 * default.
 */
using UnityEngine;

public class EnemyCorpseInitializer : MonoBehaviour
{
    public MaterialChanger MaterialChanger;
    public EnemyResizer EnemyResizer;

    public float Lifespan = 0.15f;

    public void Initialize(Material material, int size)
    {
        MaterialChanger.ChangeMaterial(material);
        EnemyResizer.Initialize(size);

        Destroy(gameObject, Lifespan);
    }
}
