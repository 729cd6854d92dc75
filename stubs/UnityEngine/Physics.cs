// Stand-in for the Unity engine's physics: box colliders, rigidbodies, layers, the layer collision matrix and overlap tests (no simulation): not the engine, only what src/ calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode
    {
        Force,
        Acceleration,
        Impulse,
        VelocityChange
    }

    internal struct Bounds
    {
        public Vector3 min;
        public Vector3 max;

        public bool Intersects(Bounds o) =>
            min.x < o.max.x && o.min.x < max.x && min.y < o.max.y && o.min.y < max.y && min.z < o.max.z && o.min.z < max.z;

        public Vector3 ClosestPoint(Vector3 p) =>
            new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        /// Adds to velocity, away from the explosion, falling off linearly to nothing at the radius.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
        {
            float distance = Vector3.Distance(transform.position, explosionPosition);
            if (distance <= explosionRadius)
            {
                Vector3 direction = (transform.position - (explosionPosition - Vector3.up * upwardsModifier)).normalized;
                velocity += direction * explosionForce * (1 - distance / explosionRadius);
            }
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    if (t.GetComponent<Rigidbody>() != null)
                    {
                        return t.GetComponent<Rigidbody>();
                    }
                }
                return null;
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        /// Axis-aligned: rotation is ignored for the extents.
        internal Bounds WorldBounds
        {
            get
            {
                Vector3 half = Vector3.Scale(transform.lossyScale, size) / 2;
                half = new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z));
                Vector3 middle = transform.TransformPoint(center);
                return new Bounds { min = middle - half, max = middle + half };
            }
        }
    }

    public static class Physics
    {
        static HashSet<(int, int)> ignored;

        /// Whether the two layers never meet: a pair of ProjectSettings/IgnoredLayerCollisions.txt next to the program (lines "layer layer").
        internal static bool GetIgnoreLayerCollision(int layer1, int layer2)
        {
            ignored = ignored ?? new HashSet<(int, int)>(LayerMask.SettingsPairs("IgnoredLayerCollisions.txt")
                .Select(parts => (LayerMask.NameToLayer(parts[0]), LayerMask.NameToLayer(parts[1]))));
            return ignored.Contains((layer1, layer2)) || ignored.Contains((layer2, layer1));
        }

        /// Enabled box colliders on active objects of the masked layers whose box meets the sphere.
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) =>
            Scene.Live().Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
                .SelectMany(g => g.components.OfType<BoxCollider>())
                .Where(c => !c.destroyed && c.enabled && Vector3.Distance(c.WorldBounds.ClosestPoint(position), position) <= radius)
                .ToArray();
    }

    /// Layer names come from ProjectSettings/Layers.txt next to the program (lines "index name").
    public struct LayerMask
    {
        static Dictionary<string, int> layers;

        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };

        public static int NameToLayer(string layerName)
        {
            layers = layers ?? SettingsPairs("Layers.txt").ToDictionary(parts => parts[1], parts => int.Parse(parts[0]));
            return layers.TryGetValue(layerName, out int layer) ? layer : -1;
        }

        /// The lines of a file of ProjectSettings next to the program that hold two parts: the first word, and the rest.
        internal static IEnumerable<string[]> SettingsPairs(string fileName) =>
            File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", fileName))
                .Select(line => line.Trim().Split(new[] { ' ' }, 2).Select(part => part.Trim()).ToArray())
                .Where(parts => parts.Length == 2);

        public static int GetMask(params string[] layerNames) =>
            layerNames.Select(NameToLayer).Where(layer => layer >= 0).Aggregate(0, (mask, layer) => mask | 1 << layer);
    }
}
