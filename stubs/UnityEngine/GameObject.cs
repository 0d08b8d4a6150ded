// Stand-in for the Unity 4 engine: GameObject, with the engine's active flags, components,
// messages sent by name, Find by path, and the blank placeholders that stand for scene and prefab
// content no code has made (GameObject.Find of a missing path makes one on the spot).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_DontDestroyOnLoad;
        /// <summary>True for scene or prefab content that no code made: a blank object.</summary>
        internal bool m_Placeholder;
        /// <summary>True for a loaded asset (a prefab from Resources): kept out of the scene, copied by Instantiate.</summary>
        internal bool m_IsAsset;

        public int layer;
        public bool isStatic;
        private string m_Tag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            EngineHost.Register(this);
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        // the engine's shortcuts to the object's other components (Unity 4)
        public Camera camera { get { return GetComponent<Camera>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public string tag
        {
            get { return m_Tag; }
            // Any string is kept as the tag here. Unity throws for a tag that is not defined in
            // the project's tag list.
            set { m_Tag = value; }
        }

        public bool CompareTag(string tag)
        {
            // This stub only compares strings. Unity also reports an error when the tag is not
            // defined.
            return m_Tag == tag;
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed || !m_ActiveSelf || m_IsAsset)
                {
                    return false;
                }
                Transform p = m_Transform.m_Parent;
                return (object)p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value || m_Destroyed)
            {
                return;
            }
            m_ActiveSelf = value;
            EngineHost.DeliverActivation(this);
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(string className)
        {
            Type t = EngineHost.FindType(className);
            if (t == null)
            {
                Debug.LogError("AddComponent: class '" + className + "' not found");
                return null;
            }
            return AddComponent(t);
        }

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                return m_Transform;
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(c);
            return c;
        }

        internal void AttachComponent(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
            Behaviour b = c as Behaviour;
            if ((object)b != null)
            {
                EngineHost.RegisterBehaviour(b);
                b.UpdateActivation();
            }
        }

        public T GetComponent<T>() where T : class
        {
            return GetComponent(typeof(T)) as T;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            // Unity's GetComponent never adds a component and returns null here. On a blank
            // object, this stub adds a component of an engine or NGUI type on the spot, so a
            // lookup can change the object.
            if (m_Placeholder && EngineHost.IsPlaceholderType(type))
            {
                return AddPlaceholderComponent(type);
            }
            return null;
        }

        /// <summary>
        /// What a blank object holds on the spot. It stands for art that is not packaged: its mesh
        /// filter holds a blank mesh and its renderer draws with one blank material, as imported art does.
        /// </summary>
        private Component AddPlaceholderComponent(Type type)
        {
            Component c = AddComponent(type);
            Renderer r = c as Renderer;
            if ((object)r != null && r.m_Materials.Length == 0)
            {
                r.sharedMaterial = new Material((Shader)null);
            }
            MeshFilter f = c as MeshFilter;
            if ((object)f != null && (object)f.sharedMesh == null)
            {
                f.sharedMesh = new Mesh();
            }
            return c;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && c.GetType().Name == type)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            List<T> result = new List<T>();
            foreach (Component c in m_Components)
            {
                T t = c as T;
                if (!c.m_Destroyed && t != null)
                {
                    result.Add(t);
                }
            }
            return result.ToArray();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return GetComponentInChildren(typeof(T)) as T;
        }

        public Component GetComponentInChildren(Type type)
        {
            foreach (Transform t in m_Transform.SelfAndDescendants())
            {
                if (!t.gameObject.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in t.gameObject.m_Components)
                {
                    if (!c.m_Destroyed && type.IsInstanceOfType(c))
                    {
                        return c;
                    }
                }
            }
            // When nothing under a blank object matches, the component is added to the object
            // itself. Unity would return null.
            if (m_Placeholder && EngineHost.IsPlaceholderType(type))
            {
                return AddPlaceholderComponent(type);
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() where T : class
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : class
        {
            List<T> result = new List<T>();
            foreach (Component c in GetComponentsInChildren(typeof(T), includeInactive))
            {
                result.Add(c as T);
            }
            return result.ToArray();
        }

        public Component[] GetComponentsInChildren(Type type)
        {
            return GetComponentsInChildren(type, false);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> result = new List<Component>();
            foreach (Transform t in m_Transform.SelfAndDescendants())
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in t.gameObject.m_Components)
                {
                    if (!c.m_Destroyed && type.IsInstanceOfType(c))
                    {
                        result.Add(c);
                    }
                }
            }
            return result.ToArray();
        }

        // ---- messages ----

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver && activeInHierarchy)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool any = false;
            foreach (Transform t in m_Transform.SelfAndDescendants())
            {
                any |= t.gameObject.Deliver(methodName, parameter);
            }
            if (!any && options == SendMessageOptions.RequireReceiver && activeInHierarchy)
            {
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
            }
        }

        /// <summary>Calls the method on every script of this object, as the engine does.</summary>
        internal bool Deliver(string methodName, object value)
        {
            if (!activeInHierarchy)
            {
                return false;
            }
            bool found = false;
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if ((object)mb == null || mb.m_Destroyed)
                {
                    continue;
                }
                MethodInfo m = EngineHost.GetMessage(mb.GetType(), methodName);
                if (m == null)
                {
                    continue;
                }
                found = true;
                mb.InvokeMessage(m, value);
            }
            return found;
        }

        // ---- find ----

        /// <summary>
        /// The active object with this name or path. A path that matches nothing, active or not,
        /// stands for scene content no code made: a blank placeholder is made there.
        /// </summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            string path = name.TrimStart('/');
            bool anyMatch = false;
            foreach (GameObject go in EngineHost.AllGameObjects())
            {
                if (go.m_Transform.PathEndsWith(path, name.StartsWith("/")))
                {
                    if (go.activeInHierarchy)
                    {
                        return go;
                    }
                    anyMatch = true;
                }
            }
            if (anyMatch)
            {
                return null;
            }
            // Unity's Find returns null when nothing matches. Here, a path that matches nothing,
            // not even an inactive object, is built from placeholders and returned, so Find of a
            // misspelled name still gives an object.
            return EngineHost.MakePlaceholderPath(path);
        }

        // ---- destroy and copy ----

        internal override void DestroyNow()
        {
            if (m_Destroyed)
            {
                return;
            }
            if ((object)m_Transform.m_Parent != null)
            {
                m_Transform.m_Parent.m_Children.Remove(m_Transform);
            }
            DestroyTree();
        }

        private void DestroyTree()
        {
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                child.gameObject.DestroyTree();
            }
            foreach (Component c in m_Components.ToArray())
            {
                c.DestroyNow();
            }
            m_Destroyed = true;
            EngineHost.Unregister(this);
        }

        /// <summary>
        /// Copies the tree the way the engine instantiates: every component of the same type with
        /// its serialized fields (public or [SerializeField]), references into the tree pointing at
        /// the copies.
        /// </summary>
        internal static GameObject CloneTree(GameObject source, Vector3? position, Quaternion? rotation)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject clone = CopyShell(source, null, map, pairs);
            clone.name = source.name + "(Clone)";
            if (position.HasValue)
            {
                clone.m_Transform.position = position.Value;
            }
            if (rotation.HasValue)
            {
                clone.m_Transform.rotation = rotation.Value;
            }
            foreach (KeyValuePair<Component, Component> p in pairs)
            {
                EngineHost.CopySerializedFields(p.Key, p.Value, map);
            }
            // the engine wakes the copy's scripts once every field is in place
            foreach (Transform t in clone.m_Transform.SelfAndDescendants())
            {
                foreach (Component c in t.gameObject.m_Components.ToArray())
                {
                    Behaviour b = c as Behaviour;
                    if ((object)b != null)
                    {
                        EngineHost.RegisterBehaviour(b);
                    }
                }
            }
            EngineHost.DeliverActivation(clone);
            return clone;
        }

        private static GameObject CopyShell(GameObject source, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject go = new GameObject(source.name);
            go.m_ActiveSelf = source.m_ActiveSelf;
            go.m_Placeholder = source.m_Placeholder;
            go.layer = source.layer;
            go.m_Tag = source.m_Tag;
            go.hideFlags = source.hideFlags;
            map[source] = go;
            map[source.m_Transform] = go.m_Transform;
            Transform t = go.m_Transform;
            t.m_LocalPosition = source.m_Transform.m_LocalPosition;
            t.m_LocalRotation = source.m_Transform.m_LocalRotation;
            t.m_LocalScale = source.m_Transform.m_LocalScale;
            if ((object)parent != null)
            {
                t.m_Parent = parent;
                parent.m_Children.Add(t);
            }
            foreach (Component c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed)
                {
                    continue;
                }
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_GameObject = go;
                go.m_Components.Add(copy);
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in source.m_Transform.m_Children)
            {
                CopyShell(child.gameObject, t, map, pairs);
            }
            return go;
        }
    }
}
