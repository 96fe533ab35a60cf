// Stand-ins for Unity's static services: Input, Time, Debug, Application, PlayerPrefs, Cursor and
// Resources. Engine feeds the input and the clock; what a player would see is printed.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Escape }

    public static class Input
    {
        internal static bool held, wasHeld;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        /// <summary>In screen pixels.</summary>
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button) => button == 0 && held && !wasHeld;
        public static bool GetMouseButtonUp(int button) => button == 0 && !held && wasHeld;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Say($"log: {message}");
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Engine.Say($"url: {url}");

        public static void Quit()
        {
            Engine.Say("quit");
            Engine.quit = true;
        }
    }

    /// <summary>Kept while the game runs; an unset key reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
            Engine.Say($"prefs: {key} = {value}");
        }

        public static void DeleteAll() => ints.Clear();
    }

    public static class Resources
    {
        /// <summary>A blank sprite of that name; no other asset is shipped.</summary>
        public static T Load<T>(string path) where T : Object => Sprite.Blank(path) as T;
    }
}
