using System;
using System.Collections;
using System.Collections.Generic;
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

        /// <summary>
        /// The script and field that the words PATH TYPE FIELD name (the path may hold spaces: TYPE
        /// is the first word after it that names a script); what follows them starts at word t + 2.
        /// </summary>
        private FieldInfo ScriptField(string[] a, out Component script, out int t)
        {
            t = 2;
            while (t < a.Length - 2 && !typeof(Component).IsAssignableFrom(EngineHost.FindType(a[t]) ?? typeof(object)))
            {
                t++;
            }
            string path = string.Join(" ", a, 1, t - 1);
            script = Existing(path).GetComponent(EngineHost.FindType(a[t]));
            if (script == null)
            {
                throw new ArgumentException("no " + a[t] + " at " + path);
            }
            FieldInfo field = script.GetType().GetField(a[t + 1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field == null)
            {
                throw new ArgumentException("no field " + a[t + 1] + " in " + a[t]);
            }
            return field;
        }

        /// <summary>
        /// link PATH TYPE FIELD TARGET: the field FIELD of the game's script TYPE at PATH refers to the
        /// object at TARGET (or to its component of the field's type), as a scene saves it; a list
        /// field gets TARGET added.
        /// </summary>
        private void Link(string[] a)
        {
            Component script;
            int t;
            FieldInfo field = ScriptField(a, out script, out t);
            string to = Rest(a, t + 2);
            GameObject target = EngineHost.FindPath(to) ?? EngineHost.MakePlaceholderPath(to);
            if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>))
            {
                // a list of references: each link adds one, in order
                Type item = field.FieldType.GetGenericArguments()[0];
                IList list = (IList)field.GetValue(script) ?? (IList)Activator.CreateInstance(field.FieldType);
                field.SetValue(script, list);
                list.Add(item == typeof(GameObject) ? (object)target : target.GetComponent(item));
            }
            else
            {
                field.SetValue(script, field.FieldType == typeof(GameObject) ? (object)target : target.GetComponent(field.FieldType));
            }
            mOut.WriteLine("linked " + a[t] + "." + a[t + 1] + " to " + to);
        }

        /// <summary>
        /// set PATH TYPE FIELD VALUE: the field FIELD (a number, text, flag or enum value) of the game's
        /// script TYPE at PATH holds VALUE, as a scene saves it.
        /// </summary>
        private void Set(string[] a)
        {
            Component script;
            int t;
            FieldInfo field = ScriptField(a, out script, out t);
            string text = Rest(a, t + 2);
            field.SetValue(script, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, text) : Convert.ChangeType(text, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
            mOut.WriteLine("set " + a[t] + "." + a[t + 1] + " to " + text);
        }
    }
}
