// Stand-in for Unity: Time, Input, Camera, Debug, PlayerPrefs, Sprite, SpriteRenderer, TextAsset,
// Resources and JsonUtility, with only the members TorreVik and its host call. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        internal static float unscaledDeltaTime { get; private set; }
        internal static float time { get; private set; }
        internal static float unscaledTime { get; private set; }

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            unscaledTime += dt;
        }
    }

    public static class Input
    {
        internal static Vector3 position;
        internal static readonly HashSet<int> pressedNextFrame = new HashSet<int>();
        static readonly HashSet<int> pressedThisFrame = new HashSet<int>();

        public static Vector3 mousePosition => position;

        public static bool GetMouseButtonDown(int button) => pressedThisFrame.Contains(button);

        internal static void BeginFrame()
        {
            pressedThisFrame.Clear();
            pressedThisFrame.UnionWith(pressedNextFrame);
            pressedNextFrame.Clear();
        }
    }

    public class Camera : Behaviour
    {
        public float nearClipPlane = 0.3f;

        public static Camera main => Object.FindObjectOfType<Camera>();

        /// <summary>Screen x and y map straight to world x and y; z is the distance from the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            new Vector3(position.x, position.y, transform.position.z + position.z);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine("ERROR: " + message);
    }

    /// <summary>Values are kept for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => ints[key] = value;

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
    }

    /// <summary>A blank placeholder image that only has a name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class TextAsset : Object
    {
        public string text { get; }

        public TextAsset(string text) { this.text = text; }
    }

    public static class Resources
    {
        /// <summary>Reads a text asset from the Resources folder beside the program.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            if (typeof(T) != typeof(TextAsset) || !Directory.Exists(dir)) return null;
            foreach (string file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
                return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) } as T;
            return null;
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }
}
