using System;
using System.Globalization;
using UnityEngine;

namespace Example
{
    /// <summary>The player's other input (typing, keys and pad buttons) and what the platform plugin answers.</summary>
    public partial class Start
    {
        private void AddInputCommands()
        {
            mCommands["type"] = Type;
            mCommands["drag"] = Drag;
            mCommands["key"] = Key;
            mCommands["platform"] = PlatformAnswer;
        }

        /// <summary>
        /// drag X1 Y1 X2 Y2 [N]: a finger down on the screen (not on the interface) at (X1, Y1), moved
        /// to (X2, Y2) in N steps (5 when not given), then lifted; a frame runs for each.
        /// </summary>
        private void ScreenDrag(string[] a)
        {
            Vector2 from = new Vector2(float.Parse(a[1], CultureInfo.InvariantCulture), float.Parse(a[2], CultureInfo.InvariantCulture));
            Vector2 to = new Vector2(float.Parse(a[3], CultureInfo.InvariantCulture), float.Parse(a[4], CultureInfo.InvariantCulture));
            int steps = a.Length > 5 ? int.Parse(a[5], CultureInfo.InvariantCulture) : 5;
            EngineHost.Touch(0, from, TouchPhase.Began);
            EngineHost.Frame();
            for (int i = 1; i <= steps; i++)
            {
                EngineHost.Touch(0, from + (to - from) * (i / (float)steps), TouchPhase.Moved);
                EngineHost.Frame();
            }
            EngineHost.Touch(0, to, TouchPhase.Ended);
            EngineHost.Frame();
        }

        /// <summary>
        /// drag PATH TARGET, or drag PATH DX DY: a finger goes down on the object at PATH, moves (a frame
        /// at the start, one after the move) to TARGET's place, or DX, DY screen pixels, and lifts over
        /// TARGET (OnDrop), or over nothing.
        /// </summary>
        private void Drag(string[] a)
        {
            float x;
            if (a.Length >= 5 && float.TryParse(a[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x))
            {
                ScreenDrag(a);
                return;
            }
            GameObject go = Existing(a[1]);
            GameObject target = a.Length == 3 ? Existing(a[2]) : null;
            Vector2 move = target != null ? UICamera.ScreenPoint(target) - UICamera.ScreenPoint(go)
                : new Vector2(float.Parse(a[2], CultureInfo.InvariantCulture), float.Parse(a[3], CultureInfo.InvariantCulture));
            UICamera.Press(go);
            UICamera.Drag(go, Vector2.zero);
            EngineHost.Frame();
            UICamera.Drag(go, move);
            EngineHost.Frame();
            UICamera.Release(go, target);
        }

        /// <summary>type PATH TEXT: the text entered in the UIInput at PATH (the longest leading words naming an object), then submitted (OnSubmit).</summary>
        private void Type(string[] a)
        {
            int end = a.Length;
            while (end > 2 && EngineHost.FindPath(string.Join(" ", a, 1, end - 1)) == null)
            {
                end--;
            }
            string path = string.Join(" ", a, 1, end - 1);
            UIInput input = Existing(path).GetComponent<UIInput>();
            if (input == null)
            {
                throw new ArgumentException("no UIInput at " + path);
            }
            input.text = Rest(a, end);
            input.Submit();
        }

        /// <summary>key NAME [N]: the key (a KeyCode name; Back is Android's back key, Escape) is held down for N frames (1), a frame running for each.</summary>
        private void Key(string[] a)
        {
            string name = a[1] == "Back" ? "Escape" : a[1];
            for (int i = a.Length > 2 ? int.Parse(a[2], CultureInfo.InvariantCulture) : 1; i > 0; i--)
            {
                EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), name, true));
                EngineHost.Frame();
            }
        }

        /// <summary>platform NAME VALUE: what the platform plugin answers (account: the signed-in account; or a device field such as s_DeviceId).</summary>
        private void PlatformAnswer(string[] a)
        {
            com.minolor.game.tank3D.Platform.Answer(a[1], Rest(a, 2));
        }
    }
}
