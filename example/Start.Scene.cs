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
            mCommands["set"] = Set;
            mCommands["tag"] = Tag;
        }

        /// <summary>
        /// link PATH TYPE FIELD TARGET: the field FIELD of the game's script TYPE at PATH refers to the
        /// object at TARGET (or to its component of the field's type), as a scene saves it.
        /// </summary>
        private void Link(string[] a)
        {
            Component script = Existing(a[1]).GetComponent(EngineHost.FindType(a[2]));
            if (script == null)
            {
                throw new ArgumentException("no " + a[2] + " at " + a[1]);
            }
            FieldInfo field = script.GetType().GetField(a[3], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field == null)
            {
                throw new ArgumentException("no field " + a[3] + " in " + a[2]);
            }
            GameObject target = EngineHost.FindPath(a[4]) ?? EngineHost.MakePlaceholderPath(a[4]);
            System.Collections.IList list = field.GetValue(script) as System.Collections.IList;
            if (list != null && field.FieldType.IsGenericType)
            {
                // a list of references (the grids of a screen): the target is added at its end
                Type item = field.FieldType.GetGenericArguments()[0];
                list.Add(item == typeof(GameObject) ? (object)target : target.GetComponent(item));
            }
            else
            {
                field.SetValue(script, field.FieldType == typeof(GameObject) ? (object)target : target.GetComponent(field.FieldType));
            }
            mOut.WriteLine("linked " + a[2] + "." + a[3] + " to " + a[4]);
        }

        /// <summary>
        /// tag PATH TAG: the object at PATH has the scene's tag TAG; the MainCamera (Camera.main) holds a camera.
        /// </summary>
        private void Tag(string[] a)
        {
            GameObject go = EngineHost.FindPath(a[1]) ?? EngineHost.MakePlaceholderPath(a[1]);
            go.tag = a[2];
            if (a[2] == "MainCamera" && go.GetComponent<Camera>() == null)
            {
                go.AddComponent<Camera>();
            }
            mOut.WriteLine("tagged " + a[1] + " " + a[2]);
        }

        /// <summary>
        /// set PATH TYPE FIELD VALUE: a value the scene saved in a field (or property, as a sprite's name) of
        /// the script TYPE at PATH (a number, true/false, an enum value's name or a text), as set in its inspector.
        /// </summary>
        private void Set(string[] a)
        {
            Component script = Existing(a[1]).GetComponent(EngineHost.FindType(a[2]));
            if (script == null)
            {
                throw new ArgumentException("no " + a[2] + " at " + a[1]);
            }
            FieldInfo field = script.GetType().GetField(a[3], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            PropertyInfo property = field == null ? script.GetType().GetProperty(a[3], BindingFlags.Instance | BindingFlags.Public) : null;
            if (field == null && (property == null || !property.CanWrite))
            {
                throw new ArgumentException("no field " + a[3] + " in " + a[2]);
            }
            Type valueType = field != null ? field.FieldType : property.PropertyType;
            string text = Rest(a, 4);
            object value = valueType.IsEnum ? Enum.Parse(valueType, text)
                : Convert.ChangeType(text, valueType, System.Globalization.CultureInfo.InvariantCulture);
            if (field != null)
            {
                field.SetValue(script, value);
            }
            else
            {
                property.SetValue(script, value, null);
            }
            mOut.WriteLine("set " + a[2] + "." + a[3] + " to " + text);
        }
    }
}
