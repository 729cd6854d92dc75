/*
 * Instantiates the overworld icon prefab from the home prefab repository, initializes it for a
 * level, then places it under the parent at local zero.
 */
using UnityEngine;

public class OverworldIconFactory
{
    public static GameObject Create(Level level, Transform parent)
    {
        // The instance is created at the parent's world position and reparented only after
        // initialization.
        var gameObject = Object.Instantiate(Prefab, parent.position, Quaternion.identity) as GameObject;

        var overworldIconInitializer = gameObject.GetComponent<OverworldIconInitializer>();
        overworldIconInitializer.Initialize(level);

        // Assigning transform.parent keeps the world scale, which would change the local scale
        // under a scaled parent. Saving and restoring the local scale keeps the prefab's own
        // scale.
        var savedScale = gameObject.transform.localScale;
        gameObject.transform.parent = parent;
        gameObject.transform.localScale = savedScale;
        gameObject.transform.localPosition = Vector3.zero;

        return gameObject;
    }

    static GameObject Prefab {
        get {
            return HomePrefabRepository.Instance.OverworldIconPrefab;
        }
    }
}
