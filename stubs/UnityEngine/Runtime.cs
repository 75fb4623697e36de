// A plain stand-in for the Unity engine, written from what src/ calls: time, screen, input, scenes,
// the log, saved prefs and resources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1;
        public static int frameCount;
        public static int captureFramerate;
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1080 by 1920 portrait screen that may be assigned, whereas Unity reports the
        /// real window and allows no assignment.
        /// </summary>
        public static int width = 1080;
        public static int height = 1920;
        public static bool showCursor = true;
    }

    public enum KeyCode
    {
        A, D, P, R, S, W, Space, Return, Escape, UpArrow, LeftArrow, RightArrow
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static Vector3 acceleration;

        public static bool GetKey(KeyCode key) { return Engine.Held.Contains(key) || Engine.pressed.Contains(key); }

        public static bool GetKeyDown(KeyCode key) { return Engine.pressed.Contains(key); }

        public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }

        // Fire1 is mouse button 0.
        public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && Engine.mouseDown; }

        public static float GetAxis(string axisName)
        {
            float v;
            return Engine.Axes.TryGetValue(axisName, out v) ? v : 0;
        }
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName = string.Empty;

        // Takes effect at the end of the frame; names match without regard to case.
        public static void LoadLevel(string name)
        {
            Engine.RequestLoad(Array.FindIndex(Engine.Scenes, s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase)), name);
        }

        public static void LoadLevel(int index)
        {
            Engine.RequestLoad(index, index.ToString());
        }

        public static void OpenURL(string url)
        {
            Engine.Events.Add("url: " + url);
        }

        // Writes a blank 1 x 1 PNG.
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, Convert.FromHexString("89504E470D0A1A0A0000000D49484452000000010000000108060000001F15C4890000000B49444154789C6360000200000500017A5EAB3F0000000049454E44AE426082"));
            Engine.Events.Add("file: " + filename);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Events.Add(Convert.ToString(message, CultureInfo.InvariantCulture));
        }

        public static void LogError(object message)
        {
            Engine.Events.Add("error: " + message);
        }
    }

    // Ints, floats and strings by key; Save() writes them to the file the driver names.
    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> values = new Dictionary<string, object>();
        internal static string file;

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }

        public static float GetFloat(string key)
        {
            object v;
            return values.TryGetValue(key, out v) && v is float f ? f : 0;
        }

        public static string GetString(string key)
        {
            object v;
            return values.TryGetValue(key, out v) && v is string s ? s : string.Empty;
        }

        public static void Save()
        {
            // With no file named, the values stay only in memory, while Unity writes them to the
            // platform's storage.
            if (file != null)
            {
                File.WriteAllLines(file, values.Select(kv => (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + kv.Key + "\t" + Text(kv.Value)));
            }
        }

        internal static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal static void Clear()
        {
            values.Clear();
            file = null;
        }

        internal static void Load(string path)
        {
            values.Clear();
            file = path;
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string[] p in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 3))
            {
                values[p[1]] = p[0] == "i" ? int.Parse(p[2], CultureInfo.InvariantCulture)
                    : p[0] == "f" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
            }
        }
    }

    public static class Resources
    {
        // Missing art: a blank texture named after the path.
        public static Object Load(string path)
        {
            return new Texture2D(128, 128) { name = path };
        }
    }
}
