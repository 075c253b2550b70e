// Stand-in for the Unity engine: preferences, screen, time, input, randomness, log and GUI buttons.
// The members marked host-side are for the program that does the engine's part.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : 0;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object value) && value is float f ? f : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public static class Time
    {
        public static float deltaTime { get; set; }
    }

    public enum KeyCode
    {
        LeftArrow,
        RightArrow
    }

    public static class Input
    {
        // Host-side: the keys held, and the pointer (GUI coordinates) while it is down.
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector2? pointer;
        internal static bool pressed;

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        // Host-side: puts the pointer down at a point; a button there takes the press once.
        public static void Press(Vector2 at)
        {
            pointer = at;
            pressed = true;
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)(random.Next() / (double)(int.MaxValue - 1)) * (max - min);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Application
    {
        // Host-side: set once the game has asked to quit.
        public static bool hasQuit { get; internal set; }

        public static void Quit()
        {
            hasQuit = true;
        }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public static class GUI
    {
        // Host-side: the buttons drawn in the last frame, in order.
        public static readonly List<(string label, Rect rect)> drawn = new List<(string label, Rect rect)>();

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            drawn.Add((text, position));
            bool hit = Input.pressed && Input.pointer is Vector2 p && position.Contains(p);
            if (hit) Input.pressed = false;
            return hit;
        }

        public static bool RepeatButton(Rect position, string text, GUIStyle style)
        {
            drawn.Add((text, position));
            return Input.pointer is Vector2 p && position.Contains(p);
        }
    }
}
