// Stand-in for the Unity engine's value types and static services (Vector3, Color, Rect,
// Sprite, Font, Texture2D, Mathf, Random, Debug, Time, Screen, Application, PlayerPrefs,
// WaitForEndOfFrame, WWWForm). Nothing is drawn; PlayerPrefs is a file in the save folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public static Color operator -(Color a, Color b) => new Color(a.r - b.r, a.g - b.g, a.b - b.b, a.a - b.a);
        public static Color operator *(float d, Color c) => new Color(c.r * d, c.g * d, c.b * d, c.a * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    /// <summary>Blank placeholder for missing art.</summary>
    public class Sprite : Object { }

    /// <summary>Placeholder for a font asset: nothing is drawn.</summary>
    public class Font : Object { }

    public enum TextureFormat { RGB24 = 3 }

    /// <summary>A texture of blank pixels: nothing is rendered, so a screenshot reads as black.</summary>
    public class Texture2D : Object
    {
        readonly int _width, _height;
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { _width = width; _height = height; }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
        /// <summary>
        /// Gives a fixed eight-byte header plus width and height as two ints, not a full image as
        /// Unity's encoder would.
        /// </summary>
        public byte[] EncodeToPNG()
        {
            using var ms = new MemoryStream();
            using var w = new BinaryWriter(ms);
            w.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            w.Write(_width); w.Write(_height);
            return ms.ToArray();
        }
    }

    public sealed class WaitForEndOfFrame { }

    public class WWWForm
    {
        public readonly Dictionary<string, byte[]> Fields = new Dictionary<string, byte[]>();
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType = null) => Fields[fieldName] = contents;
    }

    public static class Mathf
    {
        public static int Abs(int v) => Math.Abs(v);
        public static float Abs(float v) => Math.Abs(v);
        public static int Max(int a, int b) => Math.Max(a, b);
        public static float Max(float a, float b) => Math.Max(a, b);
        /// <summary>
        /// An empty list throws InvalidOperationException here, whereas Unity's Max and Min return
        /// 0 for no values.
        /// </summary>
        public static int Max(params int[] values) => values.Max();
        public static float Max(params float[] values) => values.Max();
        public static int Min(int a, int b) => Math.Min(a, b);
        public static float Min(float a, float b) => Math.Min(a, b);
        public static int Min(params int[] values) => values.Min();
        public static float Min(params float[] values) => values.Min();
        public static int Clamp(int v, int min, int max) => v < min ? min : v > max ? max : v;
        public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
        public static float Pow(float f, float p) => (float)Math.Pow(f, p);
        public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
        public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);
        public static float Floor(float f) => (float)Math.Floor(f);
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static int CeilToInt(float f) => (int)Math.Ceiling(f);
    }

    /// <summary>Unity's Random: one shared generator, seedable with InitState.</summary>
    public static class Random
    {
        static System.Random _rng = new System.Random();
        public static void InitState(int seed) => _rng = new System.Random(seed);
        public static int Range(int min, int max) => max <= min ? min : _rng.Next(min, max);
        /// <summary>
        /// Never returns max, as NextDouble stays below 1, and value never reaches 1; in Unity both
        /// include the upper end.
        /// </summary>
        public static float Range(float min, float max) => min + (float)_rng.NextDouble() * (max - min);
        public static float value => (float)_rng.NextDouble();
    }

    public static class Debug
    {
        /// <summary>
        /// Log, LogWarning and LogError print nothing unless GAME_LOG is set; Unity logs every
        /// call.
        /// </summary>
        public static bool Quiet = Environment.GetEnvironmentVariable("GAME_LOG") == null;
        public static void Log(object message) { if (!Quiet) Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { if (!Quiet) Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { if (!Quiet) Console.Error.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
    }

    public static class Time
    {
        /// <summary>
        /// A fixed step scaled by timeScale, not Unity's measured frame time: at timeScale 1 a
        /// frame is 1/30 s, at 0.5 it is 1/60 s.
        /// </summary>
        public static float deltaTime => 1f / 30f * timeScale;
        public static float timeScale = 1f;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed, unlike Unity's, which reports the real screen.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
    }

    public static class Application
    {
        static string _path;
        /// <summary>The save folder: GAME_SAVE_DIR, else ./save; the start may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get => _path ?? (_path = Path.GetFullPath(Environment.GetEnvironmentVariable("GAME_SAVE_DIR") ?? "save"));
            set => _path = value;
        }
        /// <summary>Raised by LoadLevel: there are no scenes, so the start rebuilds its own.</summary>
        public static event Action<string> LevelLoadRequested;
        public static void OpenURL(string url) => Console.WriteLine("[open url] " + url);
        public static void LoadLevel(string name) => LevelLoadRequested?.Invoke(name);
    }

    /// <summary>PlayerPrefs kept in one file, prefs.txt, in the save folder.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> _values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "prefs.txt");

        static Dictionary<string, string> Values
        {
            get
            {
                if (_values != null) return _values;
                _values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        int i = line.IndexOf('=');
                        if (i > 0) _values[Uri.UnescapeDataString(line.Substring(0, i))] = Uri.UnescapeDataString(line.Substring(i + 1));
                    }
                return _values;
            }
        }

        /// <summary>Forgets the cached values so the file is read again (the save folder changed).</summary>
        public static void Reload() => _values = null;

        /// <summary>
        /// Every Set rewrites the whole file; Unity keeps changes in memory until PlayerPrefs.Save
        /// or quitting.
        /// </summary>
        static void Set(string key, string value)
        {
            Values[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, Values.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value)));
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetString(string key, string value) => Set(key, value);
    }
}

// Namespaces the game only imports.
namespace UnityEngine.SceneManagement { internal static class Placeholder { } }
namespace UnityEngine.Advertisements { internal static class Placeholder { } }
namespace GA { internal static class Placeholder { } }
namespace Prime31 { internal static class Placeholder { } }
