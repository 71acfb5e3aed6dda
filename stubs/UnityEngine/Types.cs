// Stand-in for the Unity engine: values, logging, saved preferences, resources and the attributes the scripts use.
// It is not the engine; it holds only what the game's scripts use, so they can build and run here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1f, 0f, 0f);
        public static Color green => new Color(0f, 1f, 0f);
        public static Color blue => new Color(0f, 0f, 1f);
        public static Color yellow => new Color(1f, 0.92f, 0.016f);
        public static Color black => new Color(0f, 0f, 0f);

        /// <summary>
        /// Blends a towards b; t is clamped to 0..1.
        /// </summary>
        public static Color Lerp(Color a, Color b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    }

    public static class Mathf
    {
        /// <summary>
        /// 1 for 0 and up, -1 below.
        /// </summary>
        public static float Sign(float f)
        {
            return f >= 0f ? 1f : -1f;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// True, as in the editor.
        /// </summary>
        public static bool isDebugBuild => true;

        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static string version => typeof(Application).Assembly.GetName().Version.ToString(3);
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return s_values.TryGetValue(key, out object value) ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            s_values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return s_values.TryGetValue(key, out object value) ? (string)value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            s_values[key] = value;
        }

        public static void DeleteAll()
        {
            s_values.Clear();
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    /// <summary>
    /// Loads from the game's Resources folder, copied beside the build; the path has no file ending.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*") : new string[0];
            if (files.Length == 0)
            {
                return null;
            }
            if (typeof(T) == typeof(TextAsset))
            {
                return new TextAsset { name = path, text = File.ReadAllText(files[0]) } as T;
            }
            // Every type other than TextAsset gets an AudioClip that holds only its name and never
            // the file's content, and the as cast gives null for any other type, such as Sprite,
            // even when the file exists; Unity instead loads the asset itself.
            return new AudioClip { name = path } as T;
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
        }
    }

    /// <summary>
    /// No sound device here: the clip and volume go to the log.
    /// </summary>
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Debug.Log(string.Format(CultureInfo.InvariantCulture, "AudioSource.PlayOneShot {0} volume {1}", clip.name, volumeScale));
        }
    }

    public class Canvas : Component
    {
    }

    public enum TextAnchor
    {
        MiddleCenter = 4,
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
    }
}
