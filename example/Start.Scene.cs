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
