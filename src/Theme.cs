/*
 * Serializable theme settings; RandomEnemy picks among EnemyMaterials with integer Random.Range,
 * whose max is exclusive.
 */
using UnityEngine;

[System.Serializable]
public class Theme
{
    public string Name;
    public Material[] EnemyMaterials;
    public Material Obstacle;

    public Material RandomEnemy
    {
        get { return EnemyMaterials[Random.Range(0, EnemyMaterials.Length)]; }
    }
}
