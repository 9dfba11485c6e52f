// Stands in for the Unity engine: assets, resources, player preferences, input, and the small
// static services the app's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone => true;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public static class Resources
    {
        static readonly string[] images = { ".png", ".jpg", ".jpeg" };
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>A file Resources/path.ext in the output folder gives a Sprite named by its
        /// path (images) or a TextAsset (text); otherwise null.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string key = typeof(T).Name + ":" + path;
            if (loaded.TryGetValue(key, out Object cached)) return (T)cached;
            string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string dir = Path.GetDirectoryName(full);
            string file;
            try
            {
                file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(full) + ".*").FirstOrDefault() : null;
            }
            catch (ArgumentException) { file = null; }
            if (file == null) return null;
            Object asset = null;
            bool image = images.Contains(Path.GetExtension(file).ToLowerInvariant());
            // The Sprite is named by the whole path given, such as Flags/PT, while Unity names a
            // loaded asset after its own file, without folders.
            if (typeof(T) == typeof(Sprite) && image) asset = new Sprite { name = path };
            else if (typeof(T) == typeof(TextAsset) && !image) asset = new TextAsset(File.ReadAllText(file)) { name = path };
            if (asset != null) loaded[key] = asset;
            return (T)asset;
        }
    }

    /// <summary>Kept in a file, so the next start sees the values.</summary>
    public static class PlayerPrefs
    {
        public static string filePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        static Dictionary<string, string> Read() =>
            File.Exists(filePath)
                ? File.ReadAllLines(filePath).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
                : new Dictionary<string, string>();

        public static int GetInt(string key, int defaultValue = 0) =>
            Read().TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;

        public static void SetInt(string key, int value)
        {
            Dictionary<string, string> all = Read();
            all[key] = value.ToString();
            // Each SetInt rewrites the file at once; Unity keeps changes in memory until
            // PlayerPrefs.Save or a normal quit.
            File.WriteAllLines(filePath, all.Select(p => p.Key + "=" + p.Value));
        }
    }

    public enum KeyCode
    {
        None = 0,
        Return = 13,
        Escape = 27,
        Space = 32,
        KeypadEnter = 271,
    }

    /// <summary>Answers for the keys the host pressed; a key is held for one frame.</summary>
    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> next = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => held.Contains(key);
        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>For the host: the key is down during the next frame.</summary>
        public static void Press(KeyCode key) => next.Add(key);

        internal static void Reset()
        {
            held.Clear();
            next.Clear();
        }

        internal static void BeginFrame()
        {
            held = next;
            next = new HashSet<KeyCode>();
        }
    }

    public static class Application
    {
        /// <summary>For the host: set by Quit().</summary>
        public static bool quitRequested { get; internal set; }

        public static void Quit() => quitRequested = true;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The maximum is excluded.</summary>
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Screen
    {
        /// <summary>
        /// Does nothing here; Unity changes the player's window size.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { }
    }

    /// <summary>Keeps its parameters so the host can show the current page.</summary>
    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public string lastTrigger { get; private set; }

        /// <summary>
        /// Only records the name; no states or transitions run, unlike Unity's Animator, whose
        /// trigger can move it to another state.
        /// </summary>
        public void SetTrigger(string name) => lastTrigger = name;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out bool v) && v;
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager { }
}

namespace UnityEngine.Rendering
{
    public class GraphicsSettings { }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem { }
}

namespace UnityEngine.PlayerLoop
{
    public class Initialization { }
}
