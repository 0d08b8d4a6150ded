using System;
using System.Globalization;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// What a physics world would report: no world is simulated, so the run says when two
    /// colliders meet, and names the tags a scene saves on its objects.
    /// </summary>
    public partial class Start
    {
        private void AddPhysicsCommands()
        {
            mCommands["touch"] = Touch;
            mCommands["tag"] = Tag;
        }

        /// <summary>
        /// touch PATH TARGET: the collider at PATH moves into the one at TARGET (the paths may hold
        /// spaces): the scripts of each get OnTriggerEnter with the other's collider. touch X Y [N]:
        /// a finger on the screen (Finger).
        /// </summary>
        private void Touch(string[] a)
        {
            float x;
            if (float.TryParse(a[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x))
            {
                Finger(a);
                return;
            }
            for (int k = 2; k < a.Length; k++)
            {
                GameObject mover = EngineHost.FindPath(string.Join(" ", a, 1, k - 1));
                GameObject target = EngineHost.FindPath(Rest(a, k));
                if ((object)mover != null && (object)target != null)
                {
                    target.SendMessage("OnTriggerEnter", mover.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
                    mover.SendMessage("OnTriggerEnter", target.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
                    mOut.WriteLine("touched " + mover.name + " and " + target.name);
                    return;
                }
            }
            throw new ArgumentException("no two objects in " + Rest(a, 1));
        }

        /// <summary>tag PATH NAME: the object at PATH carries the tag NAME, as the scene saved it (MainCamera: the scene's main camera).</summary>
        private void Tag(string[] a)
        {
            string path = string.Join(" ", a, 1, a.Length - 2);
            (EngineHost.FindPath(path) ?? EngineHost.MakePlaceholderPath(path)).tag = a[a.Length - 1];
            mOut.WriteLine("tagged " + path + " " + a[a.Length - 1]);
        }
    }
}
