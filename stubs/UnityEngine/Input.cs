// Stand-in for Unity's Input (touches, mouse, keys), plus the host side that sets them for one frame (engine not available here).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public enum KeyCode
    {
        /// <summary>
        /// Only these six key codes exist in this stub, with Unity's numeric values; Unity's
        /// KeyCode has many more.
        /// </summary>
        None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, Menu = 319
    }

    /// <summary>
    /// Carries only four of the properties Unity's Touch has; tapCount, deltaTime and the others
    /// are absent.
    /// </summary>
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static partial class Input
    {
        static Touch[] touchList = new Touch[0];
        static Vector3 mouse;
        static readonly bool[] mouseDown = new bool[3], mouseHeld = new bool[3], mouseUp = new bool[3];
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysHeld = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

        // ---- Unity's read side ----
        public static int touchCount { get { return touchList.Length; } }
        public static Touch[] touches { get { return touchList.ToArray(); } }
        public static Touch GetTouch(int index) { return touchList[index]; }
        public static bool multiTouchEnabled { get; set; } = true;
        public static Vector3 mousePosition { get { return mouse; } }
        public static bool GetMouseButtonDown(int button) { return button >= 0 && button < 3 && mouseDown[button]; }
        public static bool GetMouseButton(int button) { return button >= 0 && button < 3 && mouseHeld[button]; }
        public static bool GetMouseButtonUp(int button) { return button >= 0 && button < 3 && mouseUp[button]; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

        // ---- host side ----
        public static void SetTouches(params Touch[] touches) { touchList = (touches ?? new Touch[0]).ToArray(); }   // next frame only
        public static void SetMousePosition(Vector3 position) { mouse = position; }                                // stays until set again
        public static void SetMouseButton(int button, bool down, bool held, bool up)                                // next frame only
        {
            mouseDown[button] = down; mouseHeld[button] = held; mouseUp[button] = up;
        }
        public static void SetKeyUp(KeyCode key) { keysUp.Add(key); }                                               // next frame only
        public static void SetKeyDown(KeyCode key) { keysDown.Add(key); keysHeld.Add(key); }                        // next frame only

        internal static void EndFrame()
        {
            touchList = new Touch[0];
            for (int i = 0; i < 3; i++) mouseDown[i] = mouseHeld[i] = mouseUp[i] = false;
            keysDown.Clear(); keysHeld.Clear(); keysUp.Clear();
        }

        internal static void Clear() { EndFrame(); mouse = Vector3.zero; multiTouchEnabled = true; }
    }
}
