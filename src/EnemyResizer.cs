/*
 * Scales Target uniformly to the size, so size 2 gives a localScale of (2, 2, 2).
 */
using UnityEngine;

public class EnemyResizer : MonoBehaviour
{
    public Transform Target;
    int size;

    public void Initialize(int size)
    {
        this.size = size;

        Resize();
    }

    void Resize()
    {
        Target.localScale = Vector3.one * size;
    }
}
