/*
 * Holds at most one instance in its slot: each Swap destroys the current one and spawns the prefab
 * here as a child.
 */
using UnityEngine;

public class SlotSwapper : MonoBehaviour
{
    GameObject slotted;

    public void Swap(GameObject prefab)
    {
        if (slotted)
        {
            Destroy(slotted);
        }

        slotted = Instantiate(prefab, transform.position, transform.rotation) as GameObject;
        slotted.transform.parent = transform;
    }
}
