// Stand-in for Unity's engine services that the scripts call: Time, Input, Debug, PlayerPrefs
// (kept in memory), Application, coroutine yields and the scene loader's AsyncOperation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape,
        Menu
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeFieldAttribute : Attribute
    {
    }

    public static class Time
    {
        internal static double now;
        internal static double levelStart;

        /// <summary>Scales deltaTime and the waits of coroutines; 0 holds them, and the physics.</summary>
        public static float timeScale = 1f;

        public static float deltaTime { get; internal set; }

        public static float timeSinceLevelLoad { get { return (float)(now - levelStart); } }
    }

    /// <summary>Set by Host for one frame; a finger reaches the scripts as the mouse, as on a phone.</summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static bool mouseDown;
        internal static bool mouseUp;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseUp;
        }
    }

    /// <summary>The developer's console: Host.console, not the screen.</summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Host.console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Host.console.WriteLine("error: " + message);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

        /// <summary>0 for a key never saved.</summary>
        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return saved.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
            Host.Print("saved " + key + " = " + value);
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Host.Print("application quit");
            Host.quit = true;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine
    {
        internal Coroutine()
        {
        }
    }

    /// <summary>A scene load: progress stops at 0.9 until allowSceneActivation, then the scene loads.</summary>
    public sealed class AsyncOperation
    {
        internal readonly int index;

        internal AsyncOperation(int index)
        {
            this.index = index;
        }

        public float progress { get; internal set; }

        public bool isDone { get; internal set; }

        public bool allowSceneActivation { get; set; } = true;
    }
}
