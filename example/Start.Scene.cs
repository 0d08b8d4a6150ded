using System;
using System.Globalization;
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
            mCommands["set"] = Set;
        }

        /// <summary>The field FIELD (a[3]) of the game's script TYPE (a[2]) on the object at PATH (a[1]).</summary>
        private FieldInfo ScriptField(string[] a, out Component script)
        {
            script = Existing(a[1]).GetComponent(EngineHost.FindType(a[2]));
            if (script == null)
            {
                throw new ArgumentException("no " + a[2] + " at " + a[1]);
            }
            FieldInfo field = script.GetType().GetField(a[3], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field == null)
            {
                throw new ArgumentException("no field " + a[3] + " in " + a[2]);
            }
            return field;
        }

        /// <summary>
        /// set PATH TYPE FIELD VALUE: the field FIELD of the game's script TYPE at PATH holds VALUE (a
        /// number, a name of the field's enum, true or false, or a text), as a scene saves it.
        /// </summary>
        private void Set(string[] a)
        {
            Component script;
            FieldInfo field = ScriptField(a, out script);
            string text = Rest(a, 4);
            field.SetValue(script, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, text) : Convert.ChangeType(text, field.FieldType, CultureInfo.InvariantCulture));
            mOut.WriteLine("set " + a[2] + "." + a[3] + " to " + text);
        }

        /// <summary>
        /// link PATH TYPE FIELD TARGET: the field FIELD of the game's script TYPE at PATH refers to the
        /// object at TARGET (or to its component of the field's type), as a scene saves it.
        /// </summary>
        private void Link(string[] a)
        {
            Component script;
            FieldInfo field = ScriptField(a, out script);
            GameObject target = EngineHost.FindPath(a[4]) ?? EngineHost.MakePlaceholderPath(a[4]);
            field.SetValue(script, field.FieldType == typeof(GameObject) ? (object)target : target.GetComponent(field.FieldType));
            mOut.WriteLine("linked " + a[2] + "." + a[3] + " to " + a[4]);
        }
    }
}
