// Stand-in for UnityEngine.Input: touches, mouse and axes set by whoever plays the user, valid for one frame; the first touch moves the mouse position.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Input
    {
        static Touch[] ms_touches = new Touch[0];
        static readonly bool[] ms_held = new bool[3];
        static readonly bool[] ms_down = new bool[3];
        static readonly bool[] ms_up = new bool[3];
        static readonly Dictionary<string, float> ms_axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> ms_keys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> ms_keysDown = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> ms_keysUp = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }
        // The characters typed in the coming frame ('\b' is backspace).
        public static string inputString { get; set; } = string.Empty;
        public static bool multiTouchEnabled { get; set; } = true;

        // The touches of the coming frame (cleared after it); the first moves the mouse, as the engine simulates the mouse with touches.
        public static Touch[] touches { get { return (Touch[])ms_touches.Clone(); } set { ms_touches = value ?? new Touch[0]; if (ms_touches.Length > 0) mousePosition = ms_touches[0].position; } }
        public static int touchCount { get { return ms_touches.Length; } }
        public static Touch GetTouch(int index) { return ms_touches[index]; }

        // Presses or releases a mouse button for the coming frame.
        public static void SetMouseButton(int button, bool pressed)
        {
            if (ms_held[button] == pressed) return;
            ms_held[button] = pressed;
            if (pressed) ms_down[button] = true; else ms_up[button] = true;
        }
        public static bool GetMouseButton(int button) { return ms_held[button]; }
        public static bool GetMouseButtonDown(int button) { return ms_down[button]; }
        public static bool GetMouseButtonUp(int button) { return ms_up[button]; }

        // The frame's value of an axis ("Mouse X", "Mouse ScrollWheel" ...): nothing sets axes here, so it is 0.
        public static float GetAxis(string axisName) { return ms_axes.TryGetValue(axisName, out float v) ? v : 0f; }

        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed == ms_keys.Contains(key)) return;
            if (pressed) { ms_keys.Add(key); ms_keysDown.Add(key); } else { ms_keys.Remove(key); ms_keysUp.Add(key); }
        }
        public static bool GetKey(KeyCode key) { return ms_keys.Contains(key); }

        internal static void EndFrame()
        {
            ms_touches = new Touch[0];
            inputString = string.Empty;
            for (int i = 0; i < 3; i++) ms_down[i] = ms_up[i] = false;
            ms_axes.Clear();
            ms_keysDown.Clear();
            ms_keysUp.Clear();
        }
        internal static void ResetAll()
        {
            EndFrame();
            for (int i = 0; i < 3; i++) ms_held[i] = false;
            ms_keys.Clear();
            mousePosition = Vector3.zero;
            multiTouchEnabled = true;
        }
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, F1 = 282, F2 = 283, F3 = 284,
        LeftShift = 304, LeftControl = 306, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }
}
