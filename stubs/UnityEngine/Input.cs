// Stand-in for the Unity engine's input: Input, Touch, TouchPhase, KeyCode and Screen. The engine
// fills this state from the device each frame; here the example and the tests set it, and the
// setters are not part of the engine's API.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None = 0, Escape = 27, Space = 32 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>The fixed screen the stand-in's camera projects onto.</summary>
    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 800; } }
    }

    public static class Input
    {
        private static bool[] held = new bool[3];
        private static bool[] heldBefore = new bool[3];
        private static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        private static readonly List<Touch> touches = new List<Touch>();

        public static Vector3 mousePosition { get; set; }
        public static int touchCount { get { return touches.Count; } }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetMouseButton(int button)
        {
            return held[button];
        }

        public static bool GetMouseButtonDown(int button)
        {
            return held[button] && !heldBefore[button];
        }

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static void SetMouseButton(int button, bool down)
        {
            held[button] = down;
        }

        public static void SetKey(KeyCode key, bool down)
        {
            if (down) keys.Add(key);
            else keys.Remove(key);
        }

        public static void SetTouches(params Touch[] current)
        {
            touches.Clear();
            touches.AddRange(current);
        }

        internal static void EndFrame()
        {
            heldBefore = (bool[])held.Clone();
        }

        internal static void Clear()
        {
            held = new bool[3];
            heldBefore = new bool[3];
            keys.Clear();
            touches.Clear();
            mousePosition = new Vector3(0, 0, 0);
        }
    }
}
