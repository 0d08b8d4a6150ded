using System;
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

        /// <summary>drag PATH TARGET: a finger goes down on the object at PATH, moves, and lifts over the object at TARGET.</summary>
        private void Drag(string[] a)
        {
            GameObject go = Existing(a[1]);
            if (!go.activeInHierarchy)
            {
                throw new ArgumentException(a[1] + " is not active");
            }
            UICamera.Drag(go, Existing(a[2]));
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
