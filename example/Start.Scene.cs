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

        /// <summary>The field FIELD of the game's script TYPE at PATH (the words a[1], a[2], a[3]; FIELD[i] is its element i).</summary>
        private FieldInfo SceneField(string[] a, out Component script)
        {
            int index;
            return SceneField(a, out script, out index);
        }

        private FieldInfo SceneField(string[] a, out Component script, out int index)
        {
            string name = a[3];
            index = -1;
            if (name.EndsWith("]"))
            {
                index = int.Parse(name.Substring(name.IndexOf('[') + 1).TrimEnd(']'));
                name = name.Substring(0, name.IndexOf('['));
            }
            script = Existing(a[1]).GetComponent(EngineHost.FindType(a[2]));
            if (script == null)
            {
                throw new ArgumentException("no " + a[2] + " at " + a[1]);
            }
            FieldInfo field = script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field == null)
            {
                throw new ArgumentException("no field " + a[3] + " in " + a[2]);
            }
            return field;
        }

        /// <summary>
        /// set PATH TYPE FIELD VALUE: the field FIELD (a number, a flag, a text or an enum value) of
        /// the game's script TYPE at PATH holds VALUE, as a scene saves it (set PATH GameObject tag
        /// TAG: the object's tag).
        /// </summary>
        private void Set(string[] a)
        {
            if (a[2] == "GameObject" && a[3] == "tag")
            {
                // the object's tag (MainCamera: Camera.main)
                Existing(a[1]).tag = a[4];
                mOut.WriteLine("set " + a[1] + " tag to " + a[4]);
                return;
            }
            Component script;
            FieldInfo field = SceneField(a, out script);
            string text = Rest(a, 4);
            object value = field.FieldType.IsEnum ? Enum.Parse(field.FieldType, text) : Convert.ChangeType(text, field.FieldType, CultureInfo.InvariantCulture);
            field.SetValue(script, value);
            mOut.WriteLine("set " + a[2] + "." + a[3] + " to " + text);
        }

        /// <summary>
        /// link PATH TYPE FIELD TARGET: the field FIELD of the game's script TYPE at PATH refers to the
        /// object at TARGET (or to its component of the field's type), as a scene saves it; FIELD[i]
        /// is element i of an array field.
        /// </summary>
        private void Link(string[] a)
        {
            Component script;
            int index;
            FieldInfo field = SceneField(a, out script, out index);
            GameObject target = EngineHost.FindPath(a[4]) ?? EngineHost.MakePlaceholderPath(a[4]);
            Type type = index < 0 ? field.FieldType : field.FieldType.GetElementType();
            object value = type == typeof(GameObject) ? (object)target : target.GetComponent(type);
            if (index >= 0)
            {
                // an array the scene saves as long as its last element
                Array array = (Array)field.GetValue(script);
                if (array == null || array.Length <= index)
                {
                    Array longer = Array.CreateInstance(type, index + 1);
                    if (array != null)
                    {
                        Array.Copy(array, longer, array.Length);
                    }
                    array = longer;
                    field.SetValue(script, array);
                }
                array.SetValue(value, index);
                mOut.WriteLine("linked " + a[2] + "." + a[3] + " to " + a[4]);
                return;
            }
            field.SetValue(script, value);
            mOut.WriteLine("linked " + a[2] + "." + a[3] + " to " + a[4]);
        }
    }
}
