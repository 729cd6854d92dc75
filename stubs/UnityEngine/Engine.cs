// Stand-in for the Unity engine's static services (Time, Debug, Application, Screen, Input, Social) and attributes: not the engine, only what src/ calls.
using System;
using System.IO;

namespace UnityEngine
{
    /// Game time advances by Host.Frame(dt) scaled by timeScale.
    public static class Time
    {
        internal static double exactTime;

        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; private set; }
        public static float time => (float)exactTime;
        public static float timeSinceLevelLoad { get; internal set; }

        internal static void Advance(float dt)
        {
            // Unlike Unity, no Time.maximumDeltaTime cap applies here: a long host frame advances
            // time by its full scaled length.
            deltaTime = dt * timeScale;
            exactTime += deltaTime;
            timeSinceLevelLoad += deltaTime;
        }

        internal static void Reset()
        {
            exactTime = 0;
            deltaTime = 0;
            timeSinceLevelLoad = 0;
            timeScale = 1;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Fixed at false here; in Unity it is true in the Editor and in development builds.
        /// </summary>
        public static bool isDebugBuild => false;
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
    }

    public static class Application
    {
        static readonly byte[] BlankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=");
        static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");

        public static int targetFrameRate = -1;

        /// A host may point it elsewhere; PlayerPrefs are re-read from the new place.
        public static string persistentDataPath
        {
            get => dataPath;
            // Unity offers no setter for this path.
            set
            {
                dataPath = value;
                PlayerPrefs.Reload();
            }
        }

        /// Carried out by the host's next Frame.
        public static void LoadLevel(string name) => Scene.pendingLoad = name;
        /// <summary>
        /// Only logs the URL, whereas Unity opens it in the browser or in the app that handles it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);

        /// There is no renderer: writes a blank 1x1 PNG.
        public static void CaptureScreenshot(string filename)
        {
            string path = Path.Combine(persistentDataPath, filename);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, BlankPng);
        }
    }

    public static class Screen
    {
        public static bool showCursor = true;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    /// Read from the Host: acceleration and a mouse press; there are no touches.
    public static class Input
    {
        internal static bool pressPending;
        static bool pressed;

        public static Vector3 acceleration => Host.Acceleration;
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => throw new ArgumentOutOfRangeException(nameof(index));
        /// <summary>
        /// Only button 0 can read as pressed here, unlike Unity; a press the host queues counts for
        /// the one frame that follows BeginFrame.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && pressed;

        internal static void BeginFrame()
        {
            pressed = pressPending;
            pressPending = false;
        }

        internal static void Clear() => pressed = pressPending = false;
    }

    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    /// The sign-in service: never signed in, nothing reported.
    public static class Social
    {
        class LocalUser : ILocalUser
        {
            public bool authenticated => false;

            public void Authenticate(Action<bool> callback)
            {
                Debug.Log("Social: sign-in is not available");
                callback(false);
            }
        }

        public static ILocalUser localUser { get; } = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Debug.Log("Social: score " + score + " for " + board + " not reported");
            callback(false);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        public readonly float min;
        public readonly float max;

        public RangeAttribute(float min, float max)
        {
            this.min = min;
            this.max = max;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
