// Stand-in for the Unity 4 engine: Input, its key codes and touches. There is no keyboard or
// touch screen: the host (the start's `key`, `tap` and `touch`) hands in what the player pressed, and it
// holds for the next frame only, as a key press or a lifted finger does on the device.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        JoystickButton0 = 330,
        JoystickButton1 = 331,
        JoystickButton2 = 332,
        JoystickButton3 = 333,
        JoystickButton4 = 334,
        JoystickButton5 = 335,
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_LastKeys = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_NextKeys = new HashSet<KeyCode>();
        private static readonly List<Touch> s_Touches = new List<Touch>();
        private static readonly List<Touch> s_NextTouches = new List<Touch>();
        private static readonly object s_Lock = new object();

        /// <summary>A key the host pressed is down, pressed and released during one frame.</summary>
        public static bool GetKey(KeyCode key)
        {
            return s_Keys.Contains(key);
        }

        /// <summary>A key held on from the frame before was not pressed again.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return s_Keys.Contains(key) && !s_LastKeys.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return s_Keys.Contains(key);
        }

        /// <summary>On the device the first finger is also mouse button 0: it is up in the frame the finger lifts.</summary>
        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && s_Touches.Exists(t => t.fingerId == 0 && t.phase == TouchPhase.Ended);
        }

        public static int touchCount
        {
            get { return s_Touches.Count; }
        }

        public static Touch[] touches
        {
            get { return s_Touches.ToArray(); }
        }

        public static Touch GetTouch(int index)
        {
            return s_Touches[index];
        }

        internal static void PressKey(KeyCode key)
        {
            lock (s_Lock)
            {
                s_NextKeys.Add(key);
            }
        }

        internal static void AddTouch(Touch touch)
        {
            lock (s_Lock)
            {
                s_NextTouches.Add(touch);
            }
        }

        /// <summary>What the host handed in since the last frame becomes this frame's input.</summary>
        internal static void BeginFrame()
        {
            lock (s_Lock)
            {
                s_LastKeys.Clear();
                s_LastKeys.UnionWith(s_Keys);
                s_Keys.Clear();
                s_Keys.UnionWith(s_NextKeys);
                s_NextKeys.Clear();
                s_Touches.Clear();
                s_Touches.AddRange(s_NextTouches);
                s_NextTouches.Clear();
            }
        }

        internal static void Reset()
        {
            lock (s_Lock)
            {
                s_NextKeys.Clear();
                s_NextTouches.Clear();
            }
            BeginFrame();
        }
    }

    public static partial class EngineHost
    {
        /// <summary>The host's key press: the key (or gamepad button) is down in the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            Input.PressKey(key);
        }

        /// <summary>The host's finger at this screen point in this phase (down, held or moved, lifted) in the next frame.</summary>
        public static void Touch(int fingerId, Vector2 position, TouchPhase phase)
        {
            Touch t = new Touch();
            t.fingerId = fingerId;
            t.position = position;
            t.phase = phase;
            Input.AddTouch(t);
        }

        /// <summary>The host's finger lifted at this screen point: the touch ends in the next frame.</summary>
        public static void ReleaseTouch(Vector2 position)
        {
            Touch t = new Touch();
            t.position = position;
            t.phase = TouchPhase.Ended;
            Input.AddTouch(t);
        }
    }
}
