/*
 * Keeps inactive copies of prefabs, grouped by prefab name, for reuse. Initialize fills each
 * prefab's stack with InitialCount copies. Dequeue pops a copy, or makes a new one when the stack
 * is empty, then places and activates it under a parent. Enqueue deactivates a copy and parents it
 * back under the pool. prefabNames records which prefab each copy came from, so Enqueue accepts
 * only copies made by CreateCopy.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ObjectPool : MonoBehaviour
{
    public GameObject[] Prefabs;
    public int InitialCount;

    Dictionary<string, Stack<GameObject>> available;
    Dictionary<GameObject, string> prefabNames;

    private static ObjectPool instance;
    public static ObjectPool Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindWithTag("ObjectPool").GetComponent<ObjectPool>();
            }

            return instance;
        }
    }

    public void Initialize()
    {
        // Must run before Dequeue or Enqueue, which both use these dictionaries.
        available = new Dictionary<string, Stack<GameObject>>();
        prefabNames = new Dictionary<GameObject, string>();

        foreach (GameObject prefab in Prefabs)
        {
            // For example, 3 prefabs with InitialCount 4 leave 12 inactive copies.
            for (int i = 0; i < InitialCount; i++)
            {
                Enqueue(CreateCopy(prefab));
            }
        }
    }

    public GameObject Dequeue(string name, Transform parent, Vector3 position)
    {
        Stack<GameObject> copies = AvailableCopies(name);
        GameObject copy = copies.Count > 0 ? copies.Pop() : CreateCopy(Prefab(name));

        copy.transform.parent = parent;
        copy.transform.position = position;
        copy.SetActive(true);

        return copy;
    }

    public void Enqueue(GameObject copy)
    {
        copy.SetActive(false);
        copy.transform.parent = transform;
        AvailableCopies(prefabNames[copy]).Push(copy);
    }

    GameObject CreateCopy(GameObject prefab)
    {
        GameObject copy = Instantiate(prefab) as GameObject;
        prefabNames[copy] = prefab.name;

        return copy;
    }

    GameObject Prefab(string name)
    {
        // Single throws when no prefab, or more than one, has this name.
        return Prefabs.Single(prefab => prefab.name == name);
    }

    Stack<GameObject> AvailableCopies(string name)
    {
        if (!available.ContainsKey(name))
        {
            available[name] = new Stack<GameObject>();
        }

        return available[name];
    }
}
