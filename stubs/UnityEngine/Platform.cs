// Stand-in for the Unity engine's platform side: saved prefs, input, the application and the console.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Saved ints in a key=value file. The path comes from the PLAYERPREFS_FILE setting
    /// (default playerprefs.txt in the working folder); the file is read at start and written on Save.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);
        public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        public static void Load()
        {
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.LastIndexOf('=');
                if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int v)) values[line.Substring(0, eq)] = v;
            }
        }

        public static void Save()
        {
            var lines = new List<string>();
            foreach (var kv in values) lines.Add(kv.Key + "=" + kv.Value);
            File.WriteAllLines(path, lines);
        }

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static IEnumerable<KeyValuePair<string, int>> All() => values;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly Queue<Touch[]> pending = new Queue<Touch[]>();
        public static Touch[] touches { get; private set; } = new Touch[0];

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        /// <summary>Queues the touches of coming frames, one array a frame.</summary>
        public static void QueueTouches(params Touch[][] frames)
        {
            foreach (Touch[] f in frames) pending.Enqueue(f);
        }

        internal static void NextFrame() => touches = pending.Count > 0 ? pending.Dequeue() : new Touch[0];

        internal static void Reset()
        {
            axes.Clear();
            pending.Clear();
            touches = new Touch[0];
        }
    }

    public static class Application
    {
        public static string unityVersion => "stand-in";
        public static bool isQuitting { get; internal set; }

        public static void Quit()
        {
            Console.WriteLine("[app] Application.Quit");
            isQuitting = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("[app] OpenURL " + url);
    }

    /// <summary>Writes to the console; a line the same as the one before it is not written again.</summary>
    public static class Debug
    {
        static string last;

        public static void Log(object message) => Write(message?.ToString());
        public static void LogError(object message) => Write("ERROR: " + message);

        static void Write(string line)
        {
            if (line == last) return;
            last = line;
            Console.WriteLine(line);
        }
    }
}
