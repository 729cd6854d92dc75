/*
 * Maps each group to a single window name; registering a group again replaces its earlier name,
 * and Reset empties the map.
 */
using System.Collections.Generic;

public class WindowRegistry
{
    private Dictionary<string, string> db = new Dictionary<string, string>();

    public void Register(string group, string name)
    {
        db[group] = name;
    }

    public bool Exists(string group)
    {
        return db.ContainsKey(group);
    }

    /// <summary>
    /// Throws KeyNotFoundException for an unregistered group, so check Exists first.
    /// </summary>
    public string Find(string group)
    {
        return db[group];
    }

    public void Reset()
    {
        db.Clear();
    }
}
