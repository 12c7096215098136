// Stand-in for the Unity engine (UnityEngine): Input, PlayerPrefs, Debug, LayerMask and Gizmos.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Only three phases here, so Ended is 1 and Canceled 2; Unity's TouchPhase also has Moved and
    /// Stationary between Began and Ended, and there Ended is 3 and Canceled 4.
    /// </summary>
    public enum TouchPhase { Began, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum KeyCode
    {
        Alpha1 = 49, Alpha2, Alpha3, Alpha4, B = 98, F = 102, H = 104, Z = 122
    }

    /// <summary>Set by the host through EngineHost. The axes "Horizontal", "Vertical" and "Jump" exist.</summary>
    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>(),
            nextDown = new HashSet<KeyCode>(), nextUp = new HashSet<KeyCode>();
        internal static Touch[] touchList;

        static Input() { Reset(); }

        public static float GetAxis(string axisName)
        {
            float v;
            if (!axes.TryGetValue(axisName, out v)) throw new ArgumentException("Input Axis " + axisName + " is not setup.");
            return v;
        }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static int touchCount { get { return touchList.Length; } }
        public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
        public static Vector3 acceleration { get; internal set; }

        internal static void NewFrame()
        {
            HashSet<KeyCode> d = down, u = up;
            down = nextDown;
            up = nextUp;
            nextDown = d;
            nextUp = u;
            d.Clear();
            u.Clear();
        }

        internal static void Reset()
        {
            axes.Clear();
            axes["Horizontal"] = axes["Vertical"] = axes["Jump"] = 0;
            foreach (HashSet<KeyCode> s in new[] { held, down, up, nextDown, nextUp }) s.Clear();
            touchList = new Touch[0];
            acceleration = Vector3.zero;
        }
    }

    /// <summary>
    /// A dictionary in memory. Once the host names a file (SetFile), it is loaded from there and written back by
    /// Save and at the end of each frame when something changed.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        static string file;
        static bool dirty;

        public static int GetInt(string key, int defaultValue = 0) { object v; return prefs.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { object v; return prefs.TryGetValue(key, out v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { object v; return prefs.TryGetValue(key, out v) && v is string s ? s : defaultValue; }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static void DeleteKey(string key) { dirty |= prefs.Remove(key); }

        static void Set(string key, object value)
        {
            object old;
            if (prefs.TryGetValue(key, out old) && old.Equals(value)) return;
            prefs[key] = value;
            dirty = true;
        }

        public static void Save()
        {
            if (!dirty || file == null) return;
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in prefs)
            {
                string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                sb.Append(type).Append('\t').Append(Uri.EscapeDataString(kv.Key)).Append('\t')
                    .Append(Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))).Append('\n');
            }
            File.WriteAllText(file, sb.ToString());
            dirty = false;
        }

        /// <summary>Host-facing (not Unity API): the file the prefs are loaded from and saved to.</summary>
        public static void SetFile(string path)
        {
            file = path;
            dirty = false;
            if (!File.Exists(path)) return;
            prefs.Clear();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string v = Uri.UnescapeDataString(p[2]);
                prefs[Uri.UnescapeDataString(p[1])] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture)
                    : p[0] == "f" ? (object)float.Parse(v, CultureInfo.InvariantCulture) : v;
            }
        }

        internal static void Reset()
        {
            prefs.Clear();
            file = null;
            dirty = false;
        }
    }

    /// <summary>Writes to standard error.</summary>
    public static class Debug
    {
        public static void Log(object message) { Write("", message); }
        /// <summary>
        /// The context object is ignored here and only the message is written; in Unity the context
        /// links the logged message to that object in the editor.
        /// </summary>
        public static void Log(object message, Object context) { Write("", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogError(object message, Object context) { Write("Error: ", message); }

        static void Write(string kind, object message)
        {
            Console.Error.WriteLine(kind + (message == null ? "Null" : Convert.ToString(message, CultureInfo.InvariantCulture)));
        }
    }

    public struct LayerMask
    {
        internal static readonly Dictionary<int, string> names = new Dictionary<int, string>
        {
            { 0, "Default" }, { 1, "TransparentFX" }, { 2, "Ignore Raycast" }, { 4, "Water" }, { 5, "UI" }
        };

        public static string LayerToName(int layer) { string n; return names.TryGetValue(layer, out n) ? n : ""; }

        public static int NameToLayer(string layerName)
        {
            foreach (KeyValuePair<int, string> l in names) if (l.Value == layerName) return l.Key;
            return -1;
        }
    }

    /// <summary>Nothing is drawn.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
    }
}
