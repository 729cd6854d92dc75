// Stand-in for the Unity engine's GameObject (components, activation, lookup by name and tag): not the engine, only what src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAssetRoot;

        /// <summary>
        /// Any string is accepted here, whereas Unity throws when given a tag that is not defined
        /// in the project.
        /// </summary>
        public string tag = "Untagged";
        /// <summary>
        /// A plain field here, whereas Unity logs an error for layers outside 0 to 31.
        /// </summary>
        public int layer;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool active)
        {
            this.name = name;
            activeSelf = active;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Scene.Register(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; }
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool InScene => !destroyed && !transform.root.gameObject.isAssetRoot;

        /// Activating runs Awake of components not awoken yet; deactivating stops the coroutines below.
        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            activeSelf = value;
            if (value)
            {
                Scene.AwakeHierarchy(this);
                return;
            }
            foreach (MonoBehaviour b in GetComponentsInChildren<MonoBehaviour>(true))
            {
                b.StopAllCoroutines();
            }
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            CollectInChildren(found, includeInactive);
            return found.ToArray();
        }

        void CollectInChildren<T>(List<T> found, bool includeInactive)
        {
            if (includeInactive || activeInHierarchy)
            {
                found.AddRange(components.Where(c => !c.destroyed).OfType<T>());
                foreach (Transform child in transform)
                {
                    child.gameObject.CollectInChildren(found, includeInactive);
                }
            }
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// The class is looked up by name in the loaded assemblies.
        public Component AddComponent(string className)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(LoadableTypes)
                .FirstOrDefault(t => (t.Name == className || t.FullName == className) && typeof(Component).IsAssignableFrom(t));
            if (type == null)
            {
                Debug.LogError("AddComponent: no component class named " + className);
                return null;
            }
            return AddComponent(type);
        }

        static Type[] LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }

        public Component AddComponent(Type type)
        {
            Component c = AddClonedComponent(type);
            if (InScene && activeInHierarchy)
            {
                Scene.Awake(c);
            }
            return c;
        }

        internal Component AddClonedComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public void SendMessage(string methodName) => SendMessage(methodName, null);

        /// Calls the method of that name (public or not, with 0 or 1 parameter) on every component.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
            {
                if (!c.destroyed)
                {
                    Scene.Invoke(c, methodName, value);
                }
            }
        }

        public void SendMessageUpwards(string methodName, object value)
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                t.gameObject.SendMessage(methodName, value);
            }
        }

        /// A plain name, or a path of names from a root ("Root/Child"); active scene objects only.
        public static GameObject Find(string name)
        {
            if (!name.Contains("/"))
            {
                return Scene.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
            }
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject root in Scene.Live().Where(g => g.transform.parent == null && g.name == parts[0]))
            {
                Transform t = root.transform;
                for (int i = 1; i < parts.Length && t != null; i++)
                {
                    t = t.Find(parts[i]);
                }
                if (t != null && t.gameObject.activeInHierarchy)
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws;
        /// FindGameObjectsWithTag gives an empty array for it here.
        /// </summary>
        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.Live().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }
}
