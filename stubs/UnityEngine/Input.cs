// A stand-in for the Unity engine: keyboard and mouse input, set by the host for each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Space, A, D, LeftArrow, RightArrow, UpArrow, DownArrow }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly Dictionary<KeyCode, bool> next = new Dictionary<KeyCode, bool>();
        static bool click, clickNext;

        /// <summary>Host side: the key goes down (or up) in the next frame.</summary>
        public static void SetKey(KeyCode key, bool pressed) => next[key] = pressed;

        /// <summary>Host side: the left mouse button goes down in the next frame.</summary>
        public static void Click() => clickNext = true;

        /// <summary>Host side: every key up, nothing pending.</summary>
        public static void Clear()
        {
            held.Clear();
            next.Clear();
            clickNext = false;
        }

        internal static void NextFrame()
        {
            down.Clear();
            up.Clear();
            foreach (var (key, pressed) in next)
                if (pressed ? held.Add(key) : held.Remove(key))
                    (pressed ? down : up).Add(key);
            next.Clear();
            click = clickNext;
            clickNext = false;
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static bool GetKeyDown(string name) => name == "space" && GetKeyDown(KeyCode.Space);
        public static bool GetMouseButtonDown(int button) => button == 0 && click;

        public static float GetAxisRaw(string axisName)
        {
            if (axisName != "Horizontal")
                return 0;
            bool left = GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A), right = GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D);
            return left == right ? 0 : left ? -1 : 1;
        }
    }
}
