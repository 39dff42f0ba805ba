// Stand-in for the Unity engine's runtime services (not the engine): time, input, preferences kept
// in memory, render settings, scene loading and the log, with only the members that are called.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public enum TouchPhase
    {
        Began
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector3 position;
    }

    // What the host pressed for this one frame.
    public static class Input
    {
        internal static bool mouseDown;
        internal static KeyCode? key;
        internal static Touch? touch;

        public static Vector3 mousePosition { get; internal set; }

        public static int touchCount => touch == null ? 0 : 1;

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

        // A key pressed for one frame is down on that frame.
        public static bool GetKeyDown(KeyCode code) => key == code;

        public static Touch GetTouch(int index) => touch.Value;

        internal static void Clear()
        {
            mouseDown = false;
            key = null;
            touch = null;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new();

        public static string GetString(string key) => values.GetValueOrDefault(key) as string ?? "";

        public static int GetInt(string key) => values.GetValueOrDefault(key) as int? ?? 0;

        public static void SetString(string key, string value) => values[key] = value;

        public static void SetInt(string key, int value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public static class RenderSettings
    {
        public static Color fogColor;
    }

    // A load takes effect at the end of the frame.
    public static class Application
    {
        public static int loadedLevel => Engine.loaded;

        public static string loadedLevelName => Engine.Scenes[Engine.loaded].name;

        public static void LoadLevel(int index) => Engine.pending = index;

        public static void LoadLevel(string name) => LoadLevel(Engine.Scenes.FindIndex(s => s.name == name));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
