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
        /// drag PATH TARGET, or drag PATH DX DY: a finger goes down on the object at PATH, moves (a frame
        /// at the start, one after the move) to TARGET's place, or DX, DY screen pixels, and lifts over
        /// TARGET (OnDrop), or over nothing.
        /// </summary>
        private void Drag(string[] a)
        {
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

        /// <summary>type PATH TEXT: the text entered in the UIInput at PATH, then submitted (OnSubmit).</summary>
        private void Type(string[] a)
        {
            UIInput input = Existing(a[1]).GetComponent<UIInput>();
            if (input == null)
            {
                throw new ArgumentException("no UIInput at " + a[1]);
            }
            input.text = Rest(a, 2);
            input.Submit();
        }

        /// <summary>key NAME: the key (a KeyCode name; Back is Android's back key, Escape) is pressed for one frame, and the frame runs.</summary>
        private void Key(string[] a)
        {
            string name = a[1] == "Back" ? "Escape" : a[1];
            EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), name, true));
            EngineHost.Frame();
        }

        /// <summary>platform NAME VALUE: what the platform plugin answers (account: the signed-in account; or a device field such as s_DeviceId).</summary>
        private void PlatformAnswer(string[] a)
        {
            com.minolor.game.tank3D.Platform.Answer(a[1], Rest(a, 2));
        }
    }
}
