// Stand-in for the Unity 4 engine: the player loop. Not a Unity type: the host (the start,
// example/, and the tests) boots it and runs frames; each frame steps Time, calls Start, Update,
// the Invokes, the coroutines and LateUpdate on the scripts like the engine does, then destroys
// what was destroyed and loads the level Application.LoadLevel asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static partial class EngineHost
    {
        private static readonly List<GameObject> s_Objects = new List<GameObject>();
        private static readonly List<Behaviour> s_Behaviours = new List<Behaviour>();
        private static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<string, MethodInfo> s_Messages = new Dictionary<string, MethodInfo>();
        private static string s_PendingLevel;
        private static bool s_PendingAdditive;

        /// <summary>Real milliseconds each frame takes, so that sockets and timers see time pass.</summary>
        public static int FrameMilliseconds = 33;

        /// <summary>Seconds of game time one frame steps.</summary>
        public static float FrameSeconds = 1f / 30f;

        /// <summary>Assemblies whose components a placeholder answers with when asked: the engine's and NGUI's.</summary>
        public static readonly HashSet<string> PlaceholderAssemblies = new HashSet<string> { "UnityEngine", "NGUI" };

        /// <summary>Called on the main thread at the start of each frame, before the scripts (the host's input).</summary>
        public static event Action BeforeFrame;

        /// <summary>Forgets every object and resets time, level and input: a fresh start of the player.</summary>
        public static void Boot()
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (!go.m_Destroyed && (object)go.transform.m_Parent == null)
                {
                    go.DestroyNow();
                }
            }
            s_Objects.Clear();
            s_Behaviours.Clear();
            s_Destroys.Clear();
            s_Touching.Clear();
            s_PendingLevel = null;
            BeforeFrame = null;
            Time.Reset();
            Application.Reset();
            Input.Reset();
            string[] message;
            while (s_PluginMessages.TryDequeue(out message))
            {
            }
        }

        // ---- registry ----

        internal static void Register(GameObject go)
        {
            s_Objects.Add(go);
        }

        internal static void Unregister(GameObject go)
        {
            s_Objects.Remove(go);
        }

        internal static void RegisterBehaviour(Behaviour b)
        {
            if (!b.m_Registered)
            {
                b.m_Registered = true;
                s_Behaviours.Add(b);
            }
        }

        /// <summary>Every live object of the scene (not the loaded assets), in the order it was made.</summary>
        public static IEnumerable<GameObject> AllGameObjects()
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (!go.m_Destroyed && !go.transform.root.gameObject.m_IsAsset)
                {
                    yield return go;
                }
            }
        }

        /// <summary>The live objects without a parent, in the order they were made.</summary>
        public static List<GameObject> Roots()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in AllGameObjects())
            {
                if ((object)go.transform.m_Parent == null)
                {
                    roots.Add(go);
                }
            }
            return roots;
        }

        /// <summary>The object at this path from a root, or null; makes nothing.</summary>
        public static GameObject FindPath(string path)
        {
            string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
            foreach (GameObject root in Roots())
            {
                if (root.name != parts[0])
                {
                    continue;
                }
                Transform t = parts.Length == 1 ? root.transform : root.transform.FindExisting(parts[1]);
                if ((object)t != null)
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        /// <summary>The object at this path from a root, made of blank placeholders where it is missing.</summary>
        public static GameObject MakePlaceholderPath(string path)
        {
            string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
            GameObject root = null;
            foreach (GameObject r in Roots())
            {
                if (r.name == parts[0])
                {
                    root = r;
                    break;
                }
            }
            if ((object)root == null)
            {
                root = new GameObject(parts[0]);
                root.m_Placeholder = true;
            }
            return parts.Length == 1 ? root : MakePlaceholderPath(root.transform, parts[1]);
        }

        internal static GameObject MakePlaceholderPath(Transform from, string path)
        {
            Transform t = from;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0)
                {
                    continue;
                }
                Transform next = t.FindExisting(part);
                if ((object)next == null)
                {
                    GameObject go = new GameObject(part);
                    go.m_Placeholder = true;
                    go.transform.m_Parent = t;
                    t.m_Children.Add(go.transform);
                    next = go.transform;
                }
                t = next;
            }
            return t.gameObject;
        }

        /// <summary>A blank object standing for a prefab or scene object that no code made.</summary>
        public static GameObject MakePlaceholder(string name)
        {
            GameObject go = new GameObject(name);
            go.m_Placeholder = true;
            return go;
        }

        public static bool IsPlaceholder(GameObject go)
        {
            return go.m_Placeholder;
        }

        /// <summary>
        /// Attaches a script the way a scene load does: the fields the scene would hold are
        /// filled (by the host's callback) before the script's Awake.
        /// </summary>
        public static Component AddSceneComponent(GameObject go, Type type, Action<Component> deserialize)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            deserialize(c);
            go.AttachComponent(c);
            return c;
        }

        internal static bool IsPlaceholderType(Type type)
        {
            if (type.IsAbstract || type.IsInterface || !typeof(Component).IsAssignableFrom(type))
            {
                return false;
            }
            if (type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour))
            {
                return false;
            }
            return PlaceholderAssemblies.Contains(type.Assembly.GetName().Name);
        }

        /// <summary>A type by full or short name, in any loaded assembly (AddComponent(string), the start's add).</summary>
        public static Type FindType(string name)
        {
            foreach (string assembly in PlaceholderAssemblies)
            {
                try
                {
                    Assembly.Load(assembly);
                }
                catch (IOException)
                {
                }
            }
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(name);
                if (t != null)
                {
                    return t;
                }
            }
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = a.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                {
                    if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t))
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        // ---- messages ----

        internal static MethodInfo GetMessage(Type type, string methodName)
        {
            string key = type.AssemblyQualifiedName + ":" + methodName;
            MethodInfo m;
            lock (s_Messages)
            {
                if (!s_Messages.TryGetValue(key, out m))
                {
                    m = Object.FindMessage(type, methodName);
                    s_Messages[key] = m;
                }
            }
            return m;
        }

        /// <summary>Calls a script's method; an exception is logged and the frame goes on, as in the engine.</summary>
        internal static object SafeInvoke(object target, MethodInfo m, object value)
        {
            ParameterInfo[] ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
            {
                object arg = value;
                Type pt = ps[0].ParameterType;
                if (arg == null && pt.IsValueType)
                {
                    arg = Activator.CreateInstance(pt);
                }
                else if (arg != null && !pt.IsInstanceOfType(arg))
                {
                    try
                    {
                        arg = Convert.ChangeType(arg, pt);
                    }
                    catch (Exception)
                    {
                        Debug.LogError("Failed to call function " + m.Name + " of class " + m.DeclaringType.Name + ": wrong argument " + arg.GetType().Name);
                        return null;
                    }
                }
                args = new object[] { arg };
            }
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        // ---- activation ----

        /// <summary>Awake, OnEnable and OnDisable for every script under the object whose state changed.</summary>
        internal static void DeliverActivation(GameObject go)
        {
            foreach (Transform t in go.transform.SelfAndDescendants())
            {
                foreach (Component c in t.gameObject.m_Components.ToArray())
                {
                    Behaviour b = c as Behaviour;
                    if ((object)b != null && b.m_Registered)
                    {
                        b.UpdateActivation();
                    }
                }
            }
        }

        // ---- destroy and level ----

        internal static void ScheduleDestroy(Object obj, float when)
        {
            s_Destroys.Add(new KeyValuePair<Object, float>(obj, when));
        }

        internal static void ScheduleLevel(string name)
        {
            s_PendingLevel = name;
            s_PendingAdditive = false;
        }

        /// <summary>An additive load keeps what is in the scene.</summary>
        internal static void ScheduleAdditiveLevel(string name)
        {
            s_PendingLevel = name;
            s_PendingAdditive = true;
        }

        private static void ProcessDestroys()
        {
            foreach (KeyValuePair<Object, float> d in s_Destroys.ToArray())
            {
                if (d.Value <= Time.time)
                {
                    s_Destroys.Remove(d);
                    d.Key.DestroyNow();
                }
            }
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
        }

        /// <summary>Unloads what is not DontDestroyOnLoad and makes the new level current.</summary>
        private static void ProcessLevel()
        {
            if (s_PendingLevel == null)
            {
                return;
            }
            string level = s_PendingLevel;
            s_PendingLevel = null;
            foreach (GameObject root in Roots())
            {
                if (!root.m_DontDestroyOnLoad && !s_PendingAdditive)
                {
                    root.DestroyNow();
                }
            }
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
            int index = Application.SetLoadedLevel(level);
            Debug.Log("Loaded level " + level);
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                MonoBehaviour mb = b as MonoBehaviour;
                if ((object)mb != null && b.IsActiveAndEnabled)
                {
                    MethodInfo m = GetMessage(mb.GetType(), "OnLevelWasLoaded");
                    if (m != null)
                    {
                        mb.InvokeMessage(m, index);
                    }
                }
            }
        }

        // ---- frames ----

        /// <summary>Runs one frame of the player loop.</summary>
        public static void Frame()
        {
            // Each frame steps game time by the fixed FrameSeconds, however much real time passed.
            // In Unity, Time.deltaTime follows the real length of each frame.
            Time.Step(FrameSeconds);
            Input.BeginFrame();
            DeliverPluginMessages();
            Action before = BeforeFrame;
            if (before != null)
            {
                before();
            }
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                if (!b.m_Started && b.IsActiveAndEnabled)
                {
                    b.m_Started = true;
                    b.CallMessage("Start");
                }
            }
            StepTriggers();
            CallAll("Update");
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                MonoBehaviour mb = b as MonoBehaviour;
                if ((object)mb == null || mb.m_Destroyed)
                {
                    continue;
                }
                RunInvokes(mb);
                foreach (Coroutine c in mb.m_Coroutines.ToArray())
                {
                    if (c.m_Finished)
                    {
                        mb.m_Coroutines.Remove(c);
                    }
                    else if (!c.IsWaiting)
                    {
                        c.Step();
                    }
                }
            }
            CallAll("LateUpdate");
            ProcessDestroys();
            ProcessLevel();
            if (FrameMilliseconds > 0)
            {
                Thread.Sleep(FrameMilliseconds);
            }
        }

        /// <summary>A message the player sends every active script (OnApplicationPause, OnApplicationFocus, OnApplicationQuit).</summary>
        public static void SendToAll(string message, object value)
        {
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                MonoBehaviour mb = b as MonoBehaviour;
                if ((object)mb == null || !b.IsActiveAndEnabled)
                {
                    continue;
                }
                MethodInfo m = GetMessage(mb.GetType(), message);
                if (m != null)
                {
                    mb.InvokeMessage(m, value);
                }
            }
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Frame();
            }
        }

        private static void CallAll(string message)
        {
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                if (b.m_Started && b.IsActiveAndEnabled)
                {
                    b.CallMessage(message);
                }
            }
        }

        internal sealed class InvokeEntry
        {
            public readonly string methodName;
            public float time;
            public readonly float repeatRate;

            public InvokeEntry(string methodName, float time, float repeatRate)
            {
                this.methodName = methodName;
                this.time = time;
                this.repeatRate = repeatRate;
            }
        }

        private static void RunInvokes(MonoBehaviour mb)
        {
            foreach (InvokeEntry e in mb.m_Invokes.ToArray())
            {
                if (e.time > Time.time || !mb.gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (e.repeatRate >= 0f)
                {
                    e.time += Math.Max(e.repeatRate, FrameSeconds);
                }
                else
                {
                    mb.m_Invokes.Remove(e);
                }
                MethodInfo m = GetMessage(mb.GetType(), e.methodName);
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + e.methodName + " couldn't be called.");
                    continue;
                }
                mb.InvokeMessage(m, null);
            }
        }

        // ---- instantiate ----

        /// <summary>
        /// Copies the fields the engine serializes (public, or marked [SerializeField]; not static,
        /// const, readonly or [NonSerialized]) from one component to its copy. References to
        /// objects of the copied tree point at their copies; arrays and lists are copied.
        /// </summary>
        internal static void CopySerializedFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType))
                    {
                        continue;
                    }
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
                    {
                        continue;
                    }
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
            }
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null)
            {
                return null;
            }
            Object o = value as Object;
            if ((object)o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), map), i);
                }
                return copy;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    list.Add(CopyValue(item, map));
                }
                return list;
            }
            // Any other value, including an instance of a plain serializable class, goes to the
            // copy as the same reference, so the original and the copy share it. Unity's
            // Instantiate gives the copy its own deep copy of such a field.
            return value;
        }
    }
}
