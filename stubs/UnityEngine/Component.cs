// Stand-in for the Unity 4 engine: Component, Behaviour and MonoBehaviour. Scripts get the
// engine's messages by name (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy),
// coroutines and Invoke, all run by EngineHost's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return (object)m_GameObject == null ? null : m_GameObject.m_Transform; }
        }

        public override string name
        {
            get { return (object)m_GameObject == null ? base.name : m_GameObject.name; }
            set
            {
                if ((object)m_GameObject == null)
                {
                    base.name = value;
                }
                else
                {
                    m_GameObject.name = value;
                }
            }
        }

        // the engine's shortcuts to the object's other components (Unity 4)
        public Camera camera { get { return m_GameObject.camera; } }
        public ParticleSystem particleSystem { get { return m_GameObject.particleSystem; } }
        public GUITexture guiTexture { get { return m_GameObject.guiTexture; } }
        public GUIText guiText { get { return m_GameObject.guiText; } }
        public Rigidbody rigidbody { get { return m_GameObject.rigidbody; } }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        public T GetComponent<T>() where T : class
        {
            return m_GameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>() where T : class
        {
            return m_GameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return m_GameObject.GetComponentInChildren<T>();
        }

        public Component GetComponentInChildren(Type type)
        {
            return m_GameObject.GetComponentInChildren(type);
        }

        public T[] GetComponentsInChildren<T>() where T : class
        {
            return m_GameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : class
        {
            return m_GameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public Component[] GetComponentsInChildren(Type type)
        {
            return m_GameObject.GetComponentsInChildren(type, false);
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed)
            {
                return;
            }
            if ((object)m_GameObject != null)
            {
                m_GameObject.m_Components.Remove(this);
            }
            m_Destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        [SerializeField]
        internal bool m_Enabled = true;
        internal bool m_Awoken;
        internal bool m_OnEnableCalled;
        internal bool m_Started;
        internal bool m_Registered;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                UpdateActivation();
            }
        }

        internal bool IsActiveAndEnabled
        {
            get { return !m_Destroyed && m_Enabled && (object)m_GameObject != null && m_GameObject.activeInHierarchy; }
        }

        /// <summary>Awake the first time the object is active, then OnEnable or OnDisable as the state changed.</summary>
        internal void UpdateActivation()
        {
            if (m_Destroyed || (object)m_GameObject == null)
            {
                return;
            }
            if (!m_Awoken && m_GameObject.activeInHierarchy)
            {
                m_Awoken = true;
                CallMessage("Awake");
            }
            bool now = IsActiveAndEnabled;
            if (now && !m_OnEnableCalled)
            {
                m_OnEnableCalled = true;
                CallMessage("OnEnable");
            }
            else if (!now && m_OnEnableCalled)
            {
                m_OnEnableCalled = false;
                CallMessage("OnDisable");
                if (!m_GameObject.activeInHierarchy)
                {
                    OnDeactivated();
                }
            }
        }

        internal virtual void OnDeactivated()
        {
        }

        internal virtual void CallMessage(string methodName)
        {
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed)
            {
                return;
            }
            if (m_OnEnableCalled)
            {
                m_OnEnableCalled = false;
                CallMessage("OnDisable");
            }
            if (m_Awoken)
            {
                CallMessage("OnDestroy");
            }
            base.DestroyNow();
            OnDeactivated();
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
        internal readonly List<EngineHost.InvokeEntry> m_Invokes = new List<EngineHost.InvokeEntry>();

        internal override void CallMessage(string methodName)
        {
            MethodInfo m = EngineHost.GetMessage(GetType(), methodName);
            if (m != null)
            {
                InvokeMessage(m, null);
            }
        }

        /// <summary>Calls a message; one that returns IEnumerator runs as a coroutine, as the engine does.</summary>
        internal void InvokeMessage(MethodInfo m, object value)
        {
            object result = EngineHost.SafeInvoke(this, m, value);
            IEnumerator routine = result as IEnumerator;
            if (routine != null)
            {
                StartCoroutine(routine);
            }
        }

        internal override void OnDeactivated()
        {
            // the engine stops a script's coroutines when its object goes inactive or is destroyed
            foreach (Coroutine c in m_Coroutines.ToArray())
            {
                c.m_Finished = true;
            }
            m_Coroutines.Clear();
            if (m_Destroyed)
            {
                m_Invokes.Clear();
            }
        }

        // ---- coroutines ----

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            if ((object)m_GameObject == null || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                c.m_Finished = true;
                return c;
            }
            m_Coroutines.Add(c);
            c.Step();
            return c;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in m_Coroutines)
            {
                c.m_Finished = true;
            }
            m_Coroutines.Clear();
        }

        // ---- invoke ----

        public void Invoke(string methodName, float time)
        {
            m_Invokes.Add(new EngineHost.InvokeEntry(methodName, Time.time + time, -1f));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            m_Invokes.Add(new EngineHost.InvokeEntry(methodName, Time.time + time, repeatRate));
        }

        public void CancelInvoke(string methodName)
        {
            m_Invokes.RemoveAll(e => e.methodName == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return m_Invokes.Exists(e => e.methodName == methodName);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        /// <summary>
        /// Unity's attribute also has m_Type1 and m_Type2 fields and constructors that take two or
        /// three types; this stub keeps one type for each attribute, so a class that needs several
        /// lists the attribute once for each.
        /// </summary>
        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
