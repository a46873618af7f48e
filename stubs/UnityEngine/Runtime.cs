// Stand-in for the Unity engine's services: Time, Application (scene loading by name, with the
// build order from the project's scene list), PlayerPrefs (typed, in memory), Input (fed by the
// host), Screen, Resources (a blank placeholder asset by name), Debug and Shader.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        internal static void Reset() { timeScale = 1; deltaTime = 0; unscaledDeltaTime = 0; fixedDeltaTime = 0.02f; time = 0; realtimeSinceStartup = 0; }
    }

    public enum SystemLanguage { English, Italian, French, German, Spanish, Unknown }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get; internal set; } = -1;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static int targetFrameRate = -1;

        // The build order of the scenes: the project's scene list (scenes.txt beside the program),
        // one scene name a line; a scene's build index is its place there.
        static string[] list;
        internal static string[] scenes
        {
            get
            {
                if (list != null) return list;
                var file = Path.Combine(AppContext.BaseDirectory, "scenes.txt");
                return list = File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Trim().Length > 0).Select(l => l.Trim()).ToArray() : new string[0];
            }
        }

        public static void LoadLevel(string name) => Engine.pendingLevel = name;
        public static AsyncOperation LoadLevelAsync(string name) => Engine.LoadAsync(name);
        /// <summary>
        /// Records the URL and the quit request in the host for the tests to read; Unity opens the
        /// URL in a browser and closes the player.
        /// </summary>
        public static void OpenURL(string url) => EngineHost.Host.Urls.Add(url);
        public static void Quit() => EngineHost.Host.Quit = true;
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) => values.Remove(key);
        public static void DeleteAll() => values.Clear();
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value ?? "";
        // A value saved with another type's setter reads as the getter's default.
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public float deltaTime;
        public int tapCount;
        public TouchPhase phase;
    }

    public enum KeyCode { None, Escape, Return, Space, Backspace, LeftArrow, RightArrow, UpArrow, DownArrow }

    // Input as the host sets it for the coming frame; presses and releases last that one frame.
    public static class Input
    {
        internal static readonly List<Touch> touchList = new List<Touch>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly bool[] mouseDown = new bool[3], mouseUp = new bool[3];
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;

        public static int touchCount => touchList.Count;
        public static Touch GetTouch(int index) => touchList[index];
        public static bool GetMouseButtonDown(int button) => mouseDown[button];
        public static bool GetMouseButtonUp(int button) => mouseUp[button];
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static float GetAxis(string axis) => axes.TryGetValue(axis, out var v) ? v : 0;

        internal static void EndFrame()
        {
            keysDown.Clear();
            for (int i = 0; i < 3; i++) { mouseDown[i] = false; mouseUp[i] = false; }
            touchList.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            for (int i = 0; i < touchList.Count; i++)
            {
                var t = touchList[i];
                t.phase = TouchPhase.Stationary;
                t.deltaPosition = Vector2.zero;
                touchList[i] = t;
            }
        }

        internal static void Reset()
        {
            touchList.Clear(); keysDown.Clear(); axes.Clear(); mousePosition = Vector3.zero;
            for (int i = 0; i < 3; i++) { mouseDown[i] = false; mouseUp[i] = false; }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed and writable here, while in Unity they report the actual screen size and
        /// are read-only.
        /// </summary>
        public static int width = 960;
        public static int height = 640;
    }

    public static class Resources
    {
        // Art is not shipped: each name loads a blank placeholder of the asked type.
        public static Object Load(string path) => Load(path, typeof(Texture2D));
        public static Object Load(string path, Type type)
        {
            // Never null here, whereas Unity's Resources.Load returns null for a path that has no
            // asset.
            var asset = (Object)Activator.CreateInstance(type == typeof(Texture) || type == typeof(Object) ? typeof(Texture2D) : type);
            asset.name = path;
            return asset;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Messages go into the host's lists for tests to inspect, not to a console as in Unity.
        /// </summary>
        public static void Log(object message) => EngineHost.Host.Log.Add(message?.ToString());
        public static void LogError(object message) => EngineHost.Host.Errors.Add(message?.ToString());
        public static void LogException(Exception e) => EngineHost.Host.Errors.Add(e.ToString());
    }

    public class Shader : Object
    {
        /// <summary>
        /// Always a new shader carrying the asked name, unlike Unity, which returns null for a name
        /// it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }
}
