/*
 * Removes a chunk by calling Remove on every GameObjectRepooler beneath it, then destroying the
 * chunk object.
 */
using UnityEngine;

public class ChunkRemover : MonoBehaviour
{
    public void Remove()
    {
        RepoolChildren();
        Destroy(gameObject);
    }

    void RepoolChildren()
    {
        GameObjectRepooler[] repoolers = GetComponentsInChildren<GameObjectRepooler>();

        foreach (GameObjectRepooler repooler in repoolers)
        {
            repooler.Remove();
        }
    }
}
