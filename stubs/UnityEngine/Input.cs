// Stand-in for the Unity engine (UnityEngine.Input, Touch, TouchPhase, KeyCode): keys, mouse and touches as the host sets them before each frame.
using System.Collections.Generic;

namespace UnityEngine {
    public enum KeyCode {
        None = 0,
        Escape = 27,
        A = 97,
        D = 100,
        S = 115,
        W = 119,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276
    }

    public enum TouchPhase {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    // "Down" is true during the one frame after the host changed the state.
    // Host API (not Unity API): SetKey, SetMouseButton, SetMousePosition, SetTouches, called before PlayerLoop.RunFrame.
    public static class Input {
        static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
        static readonly bool[] s_Mouse = new bool[3];
        static readonly bool[] s_MouseDown = new bool[3];
        static readonly bool[] s_MouseUp = new bool[3];
        static Vector3 s_MousePosition;
        static Touch[] s_Touches = new Touch[0];

        public static bool GetKey(KeyCode key) { return s_Keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_KeysDown.Contains(key); }

        public static bool GetMouseButton(int button) { return button >= 0 && button < 3 && s_Mouse[button]; }
        public static bool GetMouseButtonDown(int button) { return button >= 0 && button < 3 && s_MouseDown[button]; }
        public static bool GetMouseButtonUp(int button) { return button >= 0 && button < 3 && s_MouseUp[button]; }

        // Pixels from the bottom-left of the screen.
        public static Vector3 mousePosition { get { return s_MousePosition; } }

        public static int touchCount { get { return s_Touches.Length; } }

        public static Touch GetTouch(int index) { return s_Touches[index]; }

        // Host: a key goes down (true) or up (false).
        public static void SetKey(KeyCode key, bool down) {
            if (down && s_Keys.Add(key)) s_KeysDown.Add(key);
            if (!down) s_Keys.Remove(key);
        }

        // Host: mouse button 0 (left), 1 (right) or 2 (middle) goes down or up.
        public static void SetMouseButton(int button, bool down) {
            if (s_Mouse[button] == down) return;
            s_Mouse[button] = down;
            if (down) s_MouseDown[button] = true;
            else s_MouseUp[button] = true;
        }

        // Host: where the mouse pointer is, in screen pixels.
        public static void SetMousePosition(Vector3 position) {
            s_MousePosition = position;
        }

        // Host: the touches of the coming frame (none: an empty array or null).
        public static void SetTouches(Touch[] touches) {
            s_Touches = touches != null ? (Touch[])touches.Clone() : new Touch[0];
        }

        internal static void EndFrame() {
            s_KeysDown.Clear();
            for (int i = 0; i < 3; i++) {
                s_MouseDown[i] = false;
                s_MouseUp[i] = false;
            }
        }

        internal static void Reset() {
            s_Keys.Clear();
            EndFrame();
            for (int i = 0; i < 3; i++) s_Mouse[i] = false;
            s_MousePosition = Vector3.zero;
            s_Touches = new Touch[0];
        }
    }
}
