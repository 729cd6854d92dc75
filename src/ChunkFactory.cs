/*
 * Creates a level chunk at a position and populates it from a filtered layout and a theme.
 */
using UnityEngine;

public class ChunkFactory
{
    public static GameObject Create(Vector3 position, ChunkLayout layout, Theme theme)
    {
        GameObject chunk = Object.Instantiate(Prefab, position, Quaternion.identity) as GameObject;

        ChunkLayoutCheapnessFilter.Filter(layout);
        chunk.GetComponent<ChunkPopulator>().Populate(layout, theme);

        if (layout.ShowThemeName)
        {
            // The search includes inactive children, and only the first match gets the theme.
            chunk.GetComponentsInChildren<OnTriggerDisplayThemeName>(true)[0].Initialize(theme);
        }

        return chunk;
    }

    static GameObject Prefab { get { return PrefabRepository.Instance.ChunkPrefab; } }
}
