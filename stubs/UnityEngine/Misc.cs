// Stand-in for the rest of the Unity engine that the scripts use (the engine can't run here):
// time, log, application, settings, assets, audio, animation, physics parts, attributes and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        // The frame's step in seconds times timeScale.
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log: " + message);
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        static NetworkReachability? reachability;
        public static string loadedLevelName { get; internal set; } = "";

        // Follows the machine's network state unless it was set.
        public static NetworkReachability internetReachability
        {
            get => reachability ?? (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()
                ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);
            set => reachability = value;
        }

        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        public static void Quit() => Player.quitRequested = true;
    }

    public static class QualitySettings
    {
        static int level;
        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float pitch = 1;
        public void Play() { }
        public void Stop() { }
        public void PlayOneShot(AudioClip clip, float volumeScale = 1) { }
    }

    public class Animator : Behaviour
    {
        internal string playing;
        public void Play(string stateName) => playing = stateName;
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    // Moved by the player loop's physics each frame: velocity, and gravity when useGravity is set.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;

        // Mass 1; a force or acceleration acts for one physics step of 0.02 s.
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
            velocity += mode == ForceMode.Force || mode == ForceMode.Acceleration ? force * 0.02f : force;
    }

    public class Collider : Component { }

    [AttributeUsage(AttributeTargets.All)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TextAreaAttribute : Attribute { public TextAreaAttribute(int minLines, int maxLines) { } }
    [AttributeUsage(AttributeTargets.Method)] public class RuntimeInitializeOnLoadMethodAttribute : Attribute { }

    // Kept in a JSON file so that they survive a restart; with no file, in memory only.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> data = new Dictionary<string, string>();
        static string file;

        internal static void Open(string path)
        {
            file = path;
            data = path != null && File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
                : new Dictionary<string, string>();
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            data.TryGetValue(key, out var v) && v.StartsWith("i") ? int.Parse(v.Substring(1)) : defaultValue;
        public static string GetString(string key, string defaultValue = "") =>
            data.TryGetValue(key, out var v) && v.StartsWith("s") ? v.Substring(1) : defaultValue;
        public static void SetInt(string key, int value) => Set(key, "i" + value);
        public static void SetString(string key, string value) => Set(key, "s" + value);

        static void Set(string key, string value)
        {
            data[key] = value;
            if (file == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllText(file, JsonSerializer.Serialize(data));
        }
    }
}
