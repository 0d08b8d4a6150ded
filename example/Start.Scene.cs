using System;
using System.Collections;
using System.Collections.Generic;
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
            mCommands["tag"] = Tag;
        }

        /// <summary>tag PATH TAG: the object at PATH carries TAG, as the scene saved it (MainCamera: the scene's main camera).</summary>
        private void Tag(string[] a)
        {
            (EngineHost.FindPath(a[1]) ?? EngineHost.MakePlaceholderPath(a[1])).tag = a[2];
            mOut.WriteLine("tagged " + a[1] + " " + a[2]);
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
        /// set PATH TYPE MEMBER VALUE: the field or property MEMBER of the component TYPE at PATH holds
        /// VALUE (a number, a name of the member's enum, true or false, or a text), as a scene saves it
        /// (an orthographic interface camera, say).
        /// </summary>
        private void Set(string[] a)
        {
            Component c = Existing(a[1]).GetComponent(EngineHost.FindType(a[2]));
            if (c == null)
            {
                throw new ArgumentException("no " + a[2] + " at " + a[1]);
            }
            string text = Rest(a, 4);
            FieldInfo field = c.GetType().GetField(a[3], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            PropertyInfo property = field == null ? c.GetType().GetProperty(a[3], BindingFlags.Instance | BindingFlags.Public) : null;
            Type type = field != null ? field.FieldType : property != null ? property.PropertyType : null;
            if (type == null)
            {
                throw new ArgumentException("no member " + a[3] + " in " + a[2]);
            }
            object value = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (field != null)
            {
                field.SetValue(c, value);
            }
            else
            {
                property.SetValue(c, value, null);
            }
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
            Type type = field.FieldType;
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                LinkAll(script, field, a);
                return;
            }
            GameObject target = EngineHost.FindPath(a[4]) ?? EngineHost.MakePlaceholderPath(a[4]);
            field.SetValue(script, field.FieldType == typeof(GameObject) ? (object)target : target.GetComponent(field.FieldType));
            mOut.WriteLine("linked " + a[2] + "." + a[3] + " to " + a[4]);
        }

        /// <summary>
        /// link PATH TYPE FIELD TARGET1 TARGET2 ...: an array or list field holds the objects (or their
        /// components of the element type) in order, as a scene saves a list of references.
        /// </summary>
        private void LinkAll(Component script, FieldInfo field, string[] a)
        {
            Type type = field.FieldType;
            Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            int count = a.Length - 4;
            IList list;
            if (type.IsArray)
            {
                Array old = (Array)field.GetValue(script);
                list = Array.CreateInstance(element, Math.Max(count, old == null ? 0 : old.Length));
            }
            else
            {
                list = (IList)Activator.CreateInstance(type);
            }
            for (int i = 0; i < count; i++)
            {
                GameObject target = EngineHost.FindPath(a[4 + i]) ?? EngineHost.MakePlaceholderPath(a[4 + i]);
                object value = element == typeof(GameObject) ? (object)target : target.GetComponent(element);
                if (type.IsArray)
                {
                    list[i] = value;
                }
                else
                {
                    list.Add(value);
                }
            }
            field.SetValue(script, list);
            mOut.WriteLine("linked " + a[2] + "." + a[3] + " to " + count + " objects");
        }
    }
}
