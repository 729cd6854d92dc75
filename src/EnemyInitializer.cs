/*
 * Applies a pooled enemy's material and passes its size to the collision controller and to the
 * resizer.
 */
using UnityEngine;

public class EnemyInitializer : MonoBehaviour
{
    public MaterialChanger MaterialChanger;
    public EnemyCollisionController EnemyCollisionController;
    public EnemyResizer EnemyResizer;

    public void Initialize(Material enemyMaterial, int size)
    {
        MaterialChanger.ChangeMaterial(enemyMaterial);
        EnemyCollisionController.Initialize(size);
        EnemyResizer.Initialize(size);
    }
}
