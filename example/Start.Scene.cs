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
        private readonly List<string[]> mLinksBeforeAdd = new List<string[]>();

        private void AddSceneCommands()
        {
            mCommands["link"] = Link;
            mCommands["set"] = Set;
        }

        /// <summary>
        /// The component that the words PATH TYPE MEMBER name (the path may hold spaces: TYPE is the
        /// first word after it that names a component type with a field or property MEMBER, the next
        /// word); TYPE is word t, the member's name word t + 1.
        /// </summary>
        private Component Script(string[] a, out int t, bool orNone = false)
        {
            t = 2;
            while (t < a.Length - 2 && !IsScriptWithMember(a[t], a[t + 1]))
            {
                t++;
            }
            string path = string.Join(" ", a, 1, t - 1);
            // PATH:[CHILD] is a prefab's object, as hide and prefab name it
            Component script = (path.Contains(":") ? PrefabObject(path) : Existing(path)).GetComponent(EngineHost.FindType(a[t]));
            if (script == null && !orNone)
            {
                throw new ArgumentException("no " + a[t] + " at " + path);
            }
            return script;
        }

        private static bool IsScriptWithMember(string name, string member)
        {
            Type type = EngineHost.FindType(name);
            return type != null && typeof(Component).IsAssignableFrom(type)
                && (type.GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null
                    || type.GetProperty(member, BindingFlags.Instance | BindingFlags.Public) != null);
        }

        /// <summary>
        /// set PATH TYPE MEMBER VALUE: the field or property MEMBER of the component TYPE at PATH holds
        /// VALUE (a number, a name of the member's enum, true or false, x,y,z or x,y,z,w or a text), as a scene
        /// saves it (an orthographic interface camera, say); TYPE GameObject: the object's own (its layer).
        /// </summary>
        private void Set(string[] a)
        {
            int t;
            object c;
            if (a.Length > 4 && a[a.Length - 3] == "GameObject")
            {
                // the object's own value (its layer)
                t = a.Length - 3;
                c = Existing(string.Join(" ", a, 1, t - 1));
            }
            else
            {
                c = Script(a, out t);
            }
            string text = Rest(a, t + 2);
            FieldInfo field = c.GetType().GetField(a[t + 1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            PropertyInfo property = field == null ? c.GetType().GetProperty(a[t + 1], BindingFlags.Instance | BindingFlags.Public) : null;
            Type type = field != null ? field.FieldType : property != null ? property.PropertyType : null;
            if (type == null)
            {
                throw new ArgumentException("no member " + a[t + 1] + " in " + a[t]);
            }
            object value = type.IsEnum ? Enum.Parse(type, text) : type == typeof(Vector3) ? Vector(text)
                : type == typeof(Vector4) ? Vector4Of(text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (field != null)
            {
                field.SetValue(c, value);
            }
            else
            {
                property.SetValue(c, value, null);
            }
            mOut.WriteLine("set " + a[t] + "." + a[t + 1] + " to " + text);
        }

        /// <summary>
        /// link PATH TYPE FIELD TARGET: the field FIELD of the game's script TYPE at PATH refers to the
        /// object at TARGET (or to its component of the field's type), as a scene saves it; an array
        /// or list field holds TARGET and the further targets named after it (separated by commas
        /// where they hold spaces), in order (a list field linked again gets them added).
        /// </summary>
        private void Link(string[] a)
        {
            int t;
            Component script = Script(a, out t, true);
            if (script == null)
            {
                // placed before the script's add: that add sets it before Awake, as a scene's references are
                mLinksBeforeAdd.Add(a);
                mOut.WriteLine("link " + a[t] + "." + a[t + 1] + " waits for its add");
                return;
            }
            Link(script, a, t);
        }

        /// <summary>The links placed before the add of the script C, set as it is added (before its Awake).</summary>
        private void LinksBeforeAdd(Component c)
        {
            foreach (string[] a in mLinksBeforeAdd.ToArray())
            {
                int t;
                if (Script(a, out t, true) == null && EngineHost.FindType(a[t]) == c.GetType() && Existing(string.Join(" ", a, 1, t - 1)) == c.gameObject)
                {
                    mLinksBeforeAdd.Remove(a);
                    Link(c, a, t);
                }
            }
        }

        private void Link(Component script, string[] a, int t)
        {
            FieldInfo field = script.GetType().GetField(a[t + 1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field == null)
            {
                throw new ArgumentException("no field " + a[t + 1] + " in " + a[t]);
            }
            Type type = field.FieldType;
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                LinkAll(script, field, a, t + 2);
                return;
            }
            string to = Rest(a, t + 2);
            GameObject target = EngineHost.FindPath(to) ?? EngineHost.MakePlaceholderPath(to);
            field.SetValue(script, type == typeof(GameObject) ? (object)target : target.GetComponent(type));
            mOut.WriteLine("linked " + a[t] + "." + a[t + 1] + " to " + to);
        }

        /// <summary>
        /// The array or list field holds the objects named from word FROM on, one a word or, where they
        /// hold spaces, separated by commas (or their components of the element type).
        /// </summary>
        private void LinkAll(Component script, FieldInfo field, string[] a, int from)
        {
            Type type = field.FieldType;
            Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            string rest = Rest(a, from);
            string[] paths = rest.Contains(",") ? Array.ConvertAll(rest.Split(','), p => p.Trim()) : new ArraySegment<string>(a, from, a.Length - from).ToArray();
            int count = paths.Length;
            IList list;
            if (type.IsArray)
            {
                Array old = (Array)field.GetValue(script);
                list = Array.CreateInstance(element, Math.Max(count, old == null ? 0 : old.Length));
            }
            else
            {
                list = (IList)field.GetValue(script) ?? (IList)Activator.CreateInstance(type);
            }
            for (int i = 0; i < count; i++)
            {
                GameObject target = EngineHost.FindPath(paths[i]) ?? EngineHost.MakePlaceholderPath(paths[i]);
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
            mOut.WriteLine("linked " + a[from - 2] + "." + a[from - 1] + " to " + count + " objects");
        }
    }
}
