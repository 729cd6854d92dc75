// Stand-in for the Unity engine's Object base class (lifetime, Instantiate, Destroy): not the engine, only what src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; } = "";

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object ? this == (Object)other : other == null && IsNull(this);
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name + " (" + GetType().Name + ")";

        public static void Destroy(Object obj) => Scene.QueueDestroy(obj, 0);
        public static void Destroy(Object obj, float seconds) => Scene.QueueDestroy(obj, seconds);
        public static Object Instantiate(Object original) => Clone(original, null, Quaternion.identity);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, position, rotation);

        /// Clones the whole GameObject of original; references into its hierarchy point into the clone's.
        static Object Clone(Object original, Vector3? position, Quaternion rotation)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                // Anything that is neither a GameObject nor a Component gets a shallow
                // MemberwiseClone that shares every reference, while Unity copies its serialized
                // data.
                Object copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneObjects(source, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, map);
                    ((Component)pair.Value).OnCloned();
                }
            }
            root.name = source.name + "(Clone)";
            root.transform.position = position ?? source.transform.position;
            root.transform.rotation = position.HasValue ? rotation : source.transform.rotation;
            Scene.AwakeHierarchy(root);
            return original is GameObject ? root : map[original];
        }

        static GameObject CloneObjects(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name, source.activeSelf) { tag = source.tag, layer = source.layer };
            map[source] = clone;
            map[source.transform] = clone.transform;
            clone.transform.AttachClone(parent, source.transform);
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    map[c] = clone.AddClonedComponent(c.GetType());
                }
            }
            foreach (Transform child in source.transform)
            {
                CloneObjects(child.gameObject, clone.transform, map);
            }
            return clone;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            // Unity copies only serialized fields (public or marked SerializeField, not
            // NonSerialized); here every instance field, private ones included, is copied, so
            // non-serialized state carries over into the clone.
            for (Type type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component) && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(to, Remap(field.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Type type = value?.GetType();
            if (value == null || value is string || type.IsValueType)
            {
                return value;
            }
            if (value is Object)
            {
                return map.TryGetValue((Object)value, out Object mapped) ? mapped : value;
            }
            if (type.IsArray)
            {
                var array = (Array)value;
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(Remap(array.GetValue(i), map), i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    copy.Add(Remap(item, map));
                }
                return copy;
            }
            if (type.IsDefined(typeof(SerializableAttribute), false) && !(type.Namespace ?? "").StartsWith("System"))
            {
                object copy = RuntimeHelpers.GetUninitializedObject(type);
                CopyFields(value, copy, map);
                return copy;
            }
            return value;
        }
    }
}
