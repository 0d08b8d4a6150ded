using System;
using System.Globalization;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The host's part for the battle: the values a scene saves in a script (a button's type), what
    /// the battle's prefabs hold (a tank model's named parts), a finger held on the screen or on a
    /// button, what the player says into the microphone, where an object stands and what it plays.
    /// </summary>
    public partial class Start
    {
        private void AddBattleCommands()
        {
            mCommands["part"] = Part;
            mCommands["where"] = Where;
            mCommands["hold"] = Hold;
            mCommands["hear"] = Hear;
            mCommands["speak"] = a => EngineHost.Speak(float.Parse(a[1], CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// part PATH CHILD[@RX,RY,RZ[@X,Y,Z]]...: the model that Resources.Load gives for PATH holds
        /// these named parts (paths under it, as tank_CheShen/tank_PaoTa), each a blank mesh and its
        /// renderer, the last turned by these Euler angles (a muzzle whose up axis is the barrel's)
        /// and placed there under its parent.
        /// </summary>
        private void Part(string[] a)
        {
            GameObject prefab = (GameObject)Resources.Load(a[1], typeof(GameObject));
            for (int i = 2; i < a.Length; i++)
            {
                string[] part = a[i].Split('@');
                // a blank prefab makes the path asked under it, and the blank parts their mesh
                Transform last = prefab.transform.Find(part[0]);
                for (Transform t = last; t != prefab.transform; t = t.parent)
                {
                    t.GetComponent<MeshFilter>();
                    t.GetComponent<MeshRenderer>();
                }
                if (part.Length > 1)
                {
                    last.localEulerAngles = Vector(part[1]);
                }
                if (part.Length > 2)
                {
                    last.localPosition = Vector(part[2]);
                }
            }
            mOut.WriteLine("model " + a[1] + " holds " + string.Join(", ", a, 2, a.Length - 2));
        }

        /// <summary>
        /// touch X Y [N]: a finger on the screen at pixel X, Y (from the bottom left) for N frames
        /// (1 when not given): it goes down in the first, stays in the next ones and lifts after the last.
        /// </summary>
        private void Finger(string[] a)
        {
            Vector2 at = new Vector2(float.Parse(a[1], CultureInfo.InvariantCulture), float.Parse(a[2], CultureInfo.InvariantCulture));
            int n = a.Length > 3 ? int.Parse(a[3], CultureInfo.InvariantCulture) : 1;
            for (int i = 0; i < n; i++)
            {
                EngineHost.Touch(0, at, i == 0 ? TouchPhase.Began : TouchPhase.Moved);
                EngineHost.Frame();
            }
            EngineHost.Touch(0, at, TouchPhase.Ended);
            EngineHost.Frame();
        }

        /// <summary>
        /// hold PATH N: a finger held on the object at PATH (which may hold spaces) for N frames:
        /// it gets OnPress(true), the frames run, then OnPress(false) and OnClick, as NGUI sends them
        /// (nothing when its collider is off, as tap: the interface does not hit it).
        /// </summary>
        private void Hold(string[] a)
        {
            GameObject go = Existing(string.Join(" ", a, 1, a.Length - 2));
            Collider hit = go.GetComponent<Collider>();
            if (hit != null && !hit.enabled)
            {
                return;
            }
            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            for (int i = int.Parse(a[a.Length - 1], CultureInfo.InvariantCulture); i > 0; i--)
            {
                EngineHost.Frame();
            }
            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>where PATH: where the object at PATH (which may hold spaces) stands in the world, and its heading.</summary>
        private void Where(string[] a)
        {
            Transform t = Existing(Rest(a, 1)).transform;
            mOut.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at ({1:0.##}, {2:0.##}, {3:0.##}) heading {4:0.#}",
                Rest(a, 1), t.position.x, t.position.y, t.position.z, t.eulerAngles.y));
        }

        /// <summary>hear PATH: what the audio sources on the object at PATH (which may hold spaces) play.</summary>
        private void Hear(string[] a)
        {
            foreach (AudioSource source in Existing(Rest(a, 1)).GetComponents<AudioSource>())
            {
                if ((object)source.clip != null)
                {
                    mOut.WriteLine(Rest(a, 1) + " " + (source.isPlaying ? "plays " : "holds ") + source.clip.name);
                }
            }
        }

        /// <summary>A vector written x,y,z.</summary>
        private static Vector3 Vector(string text)
        {
            string[] xyz = text.Split(',');
            return new Vector3(float.Parse(xyz[0], CultureInfo.InvariantCulture), float.Parse(xyz[1], CultureInfo.InvariantCulture), float.Parse(xyz[2], CultureInfo.InvariantCulture));
        }

        /// <summary>x,y,z,w: a panel's clip range (centre, size) as a scene saves it.</summary>
        private static Vector4 Vector4Of(string text)
        {
            Vector3 xyz = Vector(text);
            return new Vector4(xyz.x, xyz.y, xyz.z, float.Parse(text.Split(',')[3], CultureInfo.InvariantCulture));
        }
    }
}
