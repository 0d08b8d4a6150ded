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
            mCommands["tag"] = Tag;
            mCommands["set"] = Set;
        }

        /// <summary>set PATH TYPE FIELD VALUE: a value (number, true or false, text) the scene saved in the field FIELD of the script TYPE at PATH.</summary>
        private void Set(string[] a)
        {
            int at;
            Component script;
            FieldInfo field = ScriptField(a, out script, out at);
            string value = Rest(a, at + 2);
            field.SetValue(script, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
            mOut.WriteLine("set " + a[at] + "." + a[at + 1] + " to " + value);
        }

        /// <summary>tag PATH TAG: the object at PATH carries the tag TAG (MainCamera ...), as the scene saved it.</summary>
        private void Tag(string[] a)
        {
            string path = string.Join(" ", a, 1, a.Length - 2);
            (EngineHost.FindPath(path) ?? EngineHost.MakePlaceholderPath(path)).tag = a[a.Length - 1];
            mOut.WriteLine("tagged " + path + " " + a[a.Length - 1]);
        }

        /// <summary>
        /// link PATH TYPE FIELD TARGET: the field FIELD of the game's script TYPE at PATH refers to the
        /// object at TARGET (or to its component of the field's type), as a scene saves it; an array
        /// field takes several targets, separated by commas.
        /// </summary>
        private void Link(string[] a)
        {
            int at;
            Component script;
            FieldInfo field = ScriptField(a, out script, out at);
            string targets = Rest(a, at + 2);
            if (field.FieldType.IsArray)
            {
                string[] paths = targets.Split(',');
                Array items = Array.CreateInstance(field.FieldType.GetElementType(), paths.Length);
                for (int i = 0; i < paths.Length; i++)
                {
                    items.SetValue(Target(paths[i].Trim(), field.FieldType.GetElementType()), i);
                }
                field.SetValue(script, items);
            }
            else
            {
                field.SetValue(script, Target(targets, field.FieldType));
            }
            mOut.WriteLine("linked " + a[at] + "." + a[at + 1] + " to " + targets);
        }

        /// <summary>The words PATH TYPE FIELD ...: the script TYPE at PATH and its field FIELD (TYPE's word index in AT).</summary>
        private FieldInfo ScriptField(string[] a, out Component script, out int at)
        {
            string path = PathBeforeType(a, 1, out at);
            script = Existing(path).GetComponent(EngineHost.FindType(a[at]));
            if (script == null)
            {
                throw new ArgumentException("no " + a[at] + " at " + path);
            }
            FieldInfo field = script.GetType().GetField(a[at + 1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field == null)
            {
                throw new ArgumentException("no field " + a[at + 1] + " in " + a[at]);
            }
            return field;
        }

        /// <summary>The object at PATH, or its component of type TYPE.</summary>
        private static object Target(string path, Type type)
        {
            GameObject target = EngineHost.FindPath(path) ?? EngineHost.MakePlaceholderPath(path);
            return type == typeof(GameObject) ? (object)target : target.GetComponent(type);
        }
    }
}
