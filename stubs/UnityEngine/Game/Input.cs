// Stand-in for UnityEngine.Input, Touch and KeyCode: no device here, so a key or a mouse button is held only while a
// caller holds it (SetKey, SetMouseButton), no touch is down, and the pointer rests where it was last put.
namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Return = 13, Escape = 27, Space = 32, BackQuote = 96,
        Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52,
        A = 97, D = 100, L = 108, Q = 113, S = 115, W = 119,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        F5 = 286, F6 = 287, F9 = 290, F10 = 291,
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public partial struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static partial class Input
    {
        static Touch[] _touches = new Touch[0];
        static readonly System.Collections.Generic.HashSet<KeyCode> _held = new System.Collections.Generic.HashSet<KeyCode>();

        /// <summary>Holds a key down, or lets it go, as a player at a keyboard would.</summary>
        public static void SetKey(KeyCode key, bool held) { if (held) _held.Add(key); else _held.Remove(key); }

        static readonly System.Collections.Generic.Dictionary<int, (bool held, int frame)> _buttons = new System.Collections.Generic.Dictionary<int, (bool, int)>();

        static Input() { EngineLoop.OnReset += () => _buttons.Clear(); }

        /// <summary>Presses a mouse button, or lets it go, as a player would: the next frame sees it go down (or up).</summary>
        public static void SetMouseButton(int button, bool held) => _buttons[button] = (held, Time.frameCount + 1);

        public static Vector3 mousePosition { get; set; }
        public static Touch[] touches { get { return (Touch[])_touches.Clone(); } }
        public static int touchCount { get { return _touches.Length; } }
        public static Touch GetTouch(int index) { return _touches[index]; }
        public static bool anyKey { get { return _held.Count > 0; } }
        public static bool GetKey(KeyCode key) { return _held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetMouseButton(int button) { return _buttons.TryGetValue(button, out var b) && b.held; }
        public static bool GetMouseButtonDown(int button) { return _buttons.TryGetValue(button, out var b) && b.held && b.frame == Time.frameCount; }
        public static bool GetMouseButtonUp(int button) { return _buttons.TryGetValue(button, out var b) && !b.held && b.frame == Time.frameCount; }
        public static float GetAxis(string axisName) { return 0f; }
    }
}
