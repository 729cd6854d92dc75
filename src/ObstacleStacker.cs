/*
 * Stretches a cube to the given height and tiles its texture to match.
 */
using UnityEngine;

public class ObstacleStacker : MonoBehaviour
{
    const float CubeLength = .25f;

    public Transform Cube;

    public void Initialize(int size)
    {
        Cube.localScale = new Vector3(1, size, CubeLength);
        // Scaling happens around the cube's centre, so raising it by half the size keeps its base
        // at zero; size 4 spans 0 to 4.
        Cube.localPosition = Vector3.up * (size/2f);
        Cube.renderer.material.mainTextureScale = new Vector2(1, size);
    }
}
