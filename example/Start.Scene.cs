using System;
using System.Reflection;
using UnityEngine;

namespace Example
{
    /// <summary>Scene content the game's scripts expect: the references a scene saves in a script's fields.</summary>
    public partial class Start
    {
        private void AddSceneCommands()
        {
            mCommands["link"] = Link;
        }

        /// <summary>
        /// link PATH TYPE FIELD TARGET: the field FIELD of the game's script TYPE at PATH refers to the
        /// object at TARGET (or to its component of the field's type), as a scene saves it. PATH and
        /// TARGET may hold spaces.
        /// </summary>
        private void Link(string[] a)
        {
            // PATH and TARGET may hold spaces: TYPE is the first word after PATH that names a type
            int t = 2;
            while (t < a.Length - 2 && EngineHost.FindType(a[t]) == null)
            {
                t++;
            }
            string path = string.Join(" ", a, 1, t - 1);
            string targetPath = Rest(a, t + 2);
            Component script = Existing(path).GetComponent(EngineHost.FindType(a[t]));
            if (script == null)
            {
                throw new ArgumentException("no " + a[t] + " at " + path);
            }
            FieldInfo field = script.GetType().GetField(a[t + 1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field == null)
            {
                throw new ArgumentException("no field " + a[t + 1] + " in " + a[t]);
            }
            GameObject target = EngineHost.FindPath(targetPath) ?? EngineHost.MakePlaceholderPath(targetPath);
            field.SetValue(script, field.FieldType == typeof(GameObject) ? (object)target : target.GetComponent(field.FieldType));
            mOut.WriteLine("linked " + a[t] + "." + a[t + 1] + " to " + targetPath);
        }
    }
}
