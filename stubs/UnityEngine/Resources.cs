// Stand-in for the Unity engine's Resources: assets read from the folder "Resources" next to the program (.png files give Sprite, other files TextAsset).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        /// path is a folder-relative name without extension, e.g. "Sprites/SpacemanRun0".
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(Root, Path.GetDirectoryName(path));
            return !Directory.Exists(folder) ? null : Directory.GetFiles(folder)
                .Where(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path))
                .Select(Asset).OfType<T>().FirstOrDefault();
        }

        public static T[] LoadAll<T>(string folder) where T : Object
        {
            string path = Path.Combine(Root, folder);
            return !Directory.Exists(path) ? new T[0] : Directory.GetFiles(path, "*", SearchOption.AllDirectories)
                .OrderBy(f => f, StringComparer.Ordinal).Select(Asset).OfType<T>().ToArray();
        }

        static Object Asset(string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            return Path.GetExtension(file).ToLowerInvariant() == ".png" ? new Sprite(name) : (Object)new TextAsset(name, File.ReadAllText(file));
        }
    }
}
