// Stand-in for the Unity engine's player loop and scene manager: the host's entry (Host) and the scene it runs (Scene).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// What Application.LoadLevel(name) builds.
        public static void RegisterScene(string name, Action build) => Scene.builders[name] = build;

        /// Now: destroys every scene object (OnDestroy runs), resets Time.timeSinceLevelLoad, runs the builder.
        public static void LoadScene(string name) => Scene.Load(name);

        public static string SceneName { get; internal set; }

        /// Runs one frame: pending load, time, Start, Update, coroutines, triggers, destroys, pending load.
        public static void Frame(float deltaTime) => Scene.Frame(deltaTime);

        /// A new asset GameObject: outside the scene; children parented under it are assets too.
        public static GameObject Prefab(string name) => new GameObject(name) { isAssetRoot = true };

        /// What Input.acceleration reads.
        public static Vector3 Acceleration { get; set; }

        /// Input.GetMouseButtonDown(0) is true during the next Frame only.
        public static void PressMouseButton() => Input.pressPending = true;

        /// Destroys all objects, forgets scenes, pending loads and scheduled notifications, resets time, volume and input.
        public static void Reset() => Scene.Reset();
    }

    internal static class Scene
    {
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static string pendingLoad;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame;

        internal static void Register(GameObject gameObject) => objects.Add(gameObject);
        internal static GameObject[] Live() => objects.Where(g => g.InScene).ToArray();
        static MonoBehaviour[] Behaviours() => Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
        static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.InScene && b.gameObject.activeInHierarchy;

        internal static void Frame(float deltaTime)
        {
            if (pendingLoad != null)
            {
                Load(pendingLoad);
            }
            frame++;
            Input.BeginFrame();
            Time.Advance(deltaTime);
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started && b.awoken))
            {
                if (Runs(b))
                {
                    b.started = true;
                    if (Invoke(b, "Start", null) is IEnumerator routine)
                    {
                        b.StartCoroutine(routine);
                    }
                }
            }
            foreach (MonoBehaviour b in Behaviours().Where(b => b.started))
            {
                if (Runs(b))
                {
                    Invoke(b, "Update", null);
                }
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && c.yieldedFrame < frame && Ready(c))
                {
                    Step(c);
                }
            }
            coroutines.RemoveAll(c => c.done);
            // Unity sends trigger messages during its physics step, before Update; here they come
            // after Update and coroutines, so a handler sees positions already moved this frame.
            Triggers();
            CarryOutDestroys();
            if (pendingLoad != null)
            {
                Load(pendingLoad);
            }
        }

        internal static void Load(string name)
        {
            pendingLoad = null;
            // Every live root is destroyed, so no object outlasts a load here; Unity keeps objects
            // marked with DontDestroyOnLoad.
            foreach (GameObject g in Live().Where(g => g.transform.parent == null))
            {
                DestroyNow(g);
            }
            destroys.RemoveAll(d => d.target.destroyed);
            touching.Clear();
            objects.RemoveAll(g => g.destroyed);
            Time.timeSinceLevelLoad = 0;
            Host.SceneName = name;
            if (builders.TryGetValue(name, out Action build))
            {
                build();
            }
        }

        internal static void Reset()
        {
            foreach (GameObject g in objects)
            {
                g.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            coroutines.Clear();
            destroys.Clear();
            touching.Clear();
            builders.Clear();
            pendingLoad = null;
            Host.SceneName = null;
            Host.Acceleration = Vector3.zero;
            Input.Clear();
            Time.Reset();
            AudioListener.volume = 1;
            NotificationServices.Clear();
        }

        /// Calls a method of that name (public or private, 0 or 1 parameter) declared on the component's class chain.
        internal static object Invoke(Component target, string methodName, object argument)
        {
            var key = (target.GetType(), methodName);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                for (Type t = target.GetType(); method == null && t != typeof(Component); t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                }
                methods[key] = method;
            }
            object[] arguments = method?.GetParameters().Length == 1 ? new[] { argument } : null;
            return method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        internal static void Awake(Component c)
        {
            if (!c.awoken && !c.destroyed)
            {
                c.awoken = true;
                Invoke(c, "Awake", null);
            }
        }

        internal static void AwakeHierarchy(GameObject root)
        {
            if (!root.InScene)
            {
                return;
            }
            foreach (Component c in root.components.ToArray())
            {
                if (root.activeInHierarchy)
                {
                    // Only Awake is sent; Unity follows Awake with OnEnable on active behaviours,
                    // and no OnEnable is ever sent in this stub.
                    Awake(c);
                }
            }
            foreach (Transform child in root.transform)
            {
                AwakeHierarchy(child.gameObject);
            }
        }

        internal static Coroutine StartCoroutine(Coroutine c)
        {
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine c in coroutines.Where(c => ReferenceEquals(c.owner, owner)))
            {
                c.done = true;
            }
        }

        static bool Ready(Coroutine c)
        {
            switch (c.waitingFor)
            {
                case WaitForSeconds _: return Time.exactTime + 1e-6 >= c.resumeAt;
                case WWW www: return www.isDone;
                case Coroutine other: return other.done;
                default: return true;
            }
        }

        /// Runs the coroutine up to its next yield; a yielded IEnumerator runs as a sub-coroutine.
        static void Step(Coroutine c)
        {
            while (!c.done)
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
                {
                    c.done = true;
                }
                else if (!c.stack.Peek().MoveNext())
                {
                    c.stack.Pop();
                    c.done = c.stack.Count == 0;
                }
                else if (c.stack.Peek().Current is IEnumerator nested)
                {
                    c.stack.Push(nested);
                }
                else
                {
                    c.waitingFor = c.stack.Peek().Current;
                    c.yieldedFrame = frame;
                    c.resumeAt = Time.exactTime + ((c.waitingFor as WaitForSeconds)?.seconds ?? 0);
                    return;
                }
            }
        }

        /// OnTriggerEnter to both objects when two enabled boxes on layers that meet begin to overlap and one of them has a Rigidbody.
        static void Triggers()
        {
            // Unlike Unity, only BoxCollider pairs are tested, neither collider needs isTrigger
            // set, and only OnTriggerEnter is sent: a pair that separates just drops out of
            // touching, with no OnTriggerStay or OnTriggerExit.
            BoxCollider[] colliders = Live().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<BoxCollider>()).Where(c => !c.destroyed && c.enabled).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
            {
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    BoxCollider a = colliders[i], b = colliders[j];
                    if ((a.attachedRigidbody != null || b.attachedRigidbody != null) && !Physics.GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer)
                        && a.WorldBounds.Intersects(b.WorldBounds))
                    {
                        now.Add((a, b));
                    }
                }
            }
            var entered = now.Where(pair => !touching.Contains(pair)).ToArray();
            touching.Clear();
            touching.UnionWith(now);
            foreach ((Collider a, Collider b) in entered)
            {
                if (Touchable(a) && Touchable(b))
                {
                    a.gameObject.SendMessage("OnTriggerEnter", b);
                    if (b && b.gameObject.activeInHierarchy)
                    {
                        b.gameObject.SendMessage("OnTriggerEnter", a);
                    }
                }
            }
        }

        /// A contact found this frame still counts while both colliders stay enabled on active objects; the second
        /// object is told unless the first one's answer deactivated it.
        static bool Touchable(Collider c) => c && c.enabled && c.gameObject.activeInHierarchy;

        internal static void QueueDestroy(Object obj, float seconds)
        {
            if (!ReferenceEquals(obj, null))
            {
                destroys.Add((obj, Time.exactTime + seconds));
            }
        }

        static void CarryOutDestroys()
        {
            var due = destroys.Where(d => d.due <= Time.exactTime + 1e-6).ToArray();
            while (due.Length > 0)
            {
                destroys.RemoveAll(d => due.Contains(d));
                foreach (var d in due)
                {
                    DestroyNow(d.target);
                }
                due = destroys.Where(d => d.due <= Time.exactTime + 1e-6).ToArray();
            }
            objects.RemoveAll(g => g.destroyed);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform)
                {
                    DestroyNow(child.gameObject);
                }
                g.components.ToList().ForEach(DestroyComponent);
                g.transform.Attach(null);
            }
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.gameObject.components.Remove(c);
            }
            obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (!c.destroyed && c is MonoBehaviour b)
            {
                StopCoroutines(b);
                // Unity sends OnDisable before OnDestroy to an enabled, active behaviour; this
                // stub sends only OnDestroy.
                if (b.awoken)
                {
                    try
                    {
                        Invoke(b, "OnDestroy", null);
                    }
                    catch (Exception e)
                    {
                        // As the engine does, an error in OnDestroy (say, a lookup of an object the same
                        // teardown already destroyed) is logged and the teardown goes on.
                        Debug.LogError(e);
                    }
                }
            }
            c.destroyed = true;
        }
    }
}
