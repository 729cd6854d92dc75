/*
 * Sets up an obstacle in three steps through referenced components: apply the material, stretch
 * the cube to the given height, and raise it to the given altitude.
 */
using UnityEngine;

public class ObstacleInitializer : MonoBehaviour
{
    public MaterialChanger MaterialChanger;
    public ObstacleStacker ObstacleStacker;
    public ObstacleLifter ObstacleLifter;

    public void Initialize(int height, int altitude, Material material)
    {
        MaterialChanger.ChangeMaterial(material);
        ObstacleStacker.Initialize(height);
        ObstacleLifter.Initialize(altitude);
    }
}
