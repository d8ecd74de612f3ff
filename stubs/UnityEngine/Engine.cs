// Stand-in for the Unity engine: Time, Input, PlayerPrefs, Resources, Random, Debug, Application
// and the small types the game's scripts name. Written for this project; it is not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A frame is a fixed step of 0.02 s of unscaled time.</summary>
    public static class Time
    {
        internal const double step = 0.02;
        internal static double now;

        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; private set; }
        public static float time => (float)now;

        internal static void Step()
        {
            deltaTime = (float)(step * timeScale);
            now += step * timeScale;
        }

        internal static void Reset()
        {
            now = 0;
            deltaTime = 0;
            timeScale = 1;
        }
    }

    public enum KeyCode { A }

    /// <summary>What the host delivers counts as down in the next frame only.</summary>
    public static class Input
    {
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), nextKeys = new HashSet<KeyCode>();
        internal static bool click, nextClick;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 0 && click;

        internal static void BeginFrame()
        {
            (keys, nextKeys) = (nextKeys, keys);
            nextKeys.Clear();
            click = nextClick;
            nextClick = false;
        }
    }

    /// <summary>Kept in memory; Save writes playerprefs.txt in the working directory, read back at first use.</summary>
    public static class PlayerPrefs
    {
        const string file = "playerprefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(file))
                        foreach (var line in File.ReadAllLines(file).Where(l => l.Contains('\t')))
                            values[line[..line.IndexOf('\t')]] = line[(line.IndexOf('\t') + 1)..];
                }
                return values;
            }
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void SetInt(string key, int value) => Values[key] = value.ToString();
        public static int GetInt(string key) => Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : 0;
        public static void SetString(string key, string value) => Values[key] = value;
        public static string GetString(string key) => Values.TryGetValue(key, out var v) ? v : "";
        public static void DeleteAll() => Values.Clear();
        public static void Save() => File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + p.Value));

        /// <summary>Forgets the memory, as a new process would.</summary>
        internal static void Forget() => values = null;
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => Host.assets.TryGetValue(path, out var asset) ? asset as T : null;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>max is excluded.</summary>
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        internal static bool quitting;

        /// <summary>The player ends after this frame.</summary>
        public static void Quit() => quitting = true;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
