/*
 * Loads sprites from the Resources Sprites folder, either one by name or all sharing a prefix.
 */
using System;
using System.Linq;
using UnityEngine;

public static class SpriteResourceLoader
{
    const string FOLDER = "Sprites";

    public static Sprite Load(string name)
    {
        return Resources.Load<Sprite>(FOLDER + "/" + name);
    }

    public static Sprite[] LoadAllWithPrefix(string prefix)
    {
        // Sorting is ordinal, so "run10" comes before "run2".
        return Resources.LoadAll<Sprite>(FOLDER)
            .Where(sprite => sprite.name.StartsWith(prefix, StringComparison.Ordinal))
            .OrderBy(sprite => sprite.name, StringComparer.Ordinal)
            .ToArray();
    }
}
