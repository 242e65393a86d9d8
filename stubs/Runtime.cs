// Stand-in for Unity's Time, Input, Cursor, Application, Screen, QualitySettings, PlayerPrefs and the
// inspector attributes. The host sets keys and axes; devices keep their values or print what they do.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;
        /// <summary>
        /// Here deltaTime is a plain field that starts at 0.02 seconds, while Unity measures each
        /// frame's real duration.
        /// </summary>
        public static float deltaTime = 0.02f;
        public static int frameCount;
    }

    public enum KeyCode { E, M, LeftShift }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>True only in the frame the key went down.</summary>
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        /// <summary>
        /// An axis never set reads 0 in this stub, unlike Unity, which throws for an axis name that
        /// is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

        public static void SetKey(KeyCode key, bool pressed)
        {
            if (!pressed)
                held.Remove(key);
            else if (held.Add(key))
                down.Add(key);
        }

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void EndFrame() => down.Clear();

        internal static void Reset()
        {
            held.Clear();
            down.Clear();
            axes.Clear();
        }
    }

    public enum CursorLockMode { None, Locked, Confined }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    public static class Application
    {
        public static bool quitRequested;

        /// <summary>
        /// OpenURL only prints the address here; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        public static void Quit()
        {
            Console.WriteLine("quit");
            quitRequested = true;
        }
    }

    /// <summary>A change takes effect when the frame ends; until then the old size and mode are read.</summary>
    public static class Screen
    {
        public static int width, height;
        static bool full;
        static (int width, int height, bool full)? next;

        public static bool fullScreen
        {
            get => full;
            set => next = (next?.width ?? width, next?.height ?? height, value);
        }

        public static void SetResolution(int width, int height, bool fullscreen) => next = (width, height, fullscreen);

        internal static void EndFrame()
        {
            if (next != null)
                (width, height, full) = next.Value;
            next = null;
        }
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index) => level = index;

        public static int GetQualityLevel() => level;
    }

    /// <summary>Ints and strings by key, written to a JSON file by Save and read back on the next run.</summary>
    public static class PlayerPrefs
    {
        public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "forest-animals", "PlayerPrefs.json");

        class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;

        static Store Data => store ??= File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();

        public static int GetInt(string key, int defaultValue = 0) => Data.ints.GetValueOrDefault(key, defaultValue);

        public static void SetInt(string key, int value) => Data.ints[key] = value;

        public static string GetString(string key, string defaultValue = "") => Data.strings.GetValueOrDefault(key, defaultValue);

        public static void SetString(string key, string value) => Data.strings[key] = value;

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonSerializer.Serialize(Data));
        }

        internal static void Reload() => store = null;
    }

    public class RangeAttribute : Attribute
    {
        /// <summary>
        /// The bounds are dropped in this stub, while Unity's RangeAttribute keeps them as min and
        /// max.
        /// </summary>
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class HideInInspector : Attribute
    {
    }
}
