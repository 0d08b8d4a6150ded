// Stand-in for the Unity 4 engine: AndroidJavaClass, the bridge to the Java plugins of the
// Android player, and UnitySendMessage, the way a plugin calls back into the game. There is no
// Java VM: a plugin is a C# class named like its Java class, loaded by the host; static fields
// and methods are reached by name as the bridge reaches them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message)
        {
        }
    }

    public class AndroidJavaObject
    {
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        private readonly Type m_Class;

        public AndroidJavaClass(string className)
        {
            m_Class = EngineHost.FindJavaClass(className);
            if (m_Class == null)
            {
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
            }
        }

        private FieldInfo Field(string fieldName)
        {
            FieldInfo f = m_Class.GetField(fieldName, BindingFlags.Static | BindingFlags.Public);
            if (f == null)
            {
                throw new AndroidJavaException("java.lang.NoSuchFieldError: " + fieldName);
            }
            return f;
        }

        public T GetStatic<T>(string fieldName)
        {
            object v = Field(fieldName).GetValue(null);
            return v == null ? default(T) : (T)Convert.ChangeType(v, typeof(T));
        }

        public void SetStatic<T>(string fieldName, T val)
        {
            FieldInfo f = Field(fieldName);
            f.SetValue(null, val == null ? null : Convert.ChangeType(val, f.FieldType));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Call(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            object v = Call(methodName, args);
            return v == null ? default(T) : (T)Convert.ChangeType(v, typeof(T));
        }

        private object Call(string methodName, object[] args)
        {
            args = args ?? new object[0];
            foreach (MethodInfo m in m_Class.GetMethods(BindingFlags.Static | BindingFlags.Public))
            {
                if (m.Name == methodName && m.GetParameters().Length == args.Length)
                {
                    try
                    {
                        return m.Invoke(null, args);
                    }
                    catch (TargetInvocationException e)
                    {
                        throw new AndroidJavaException((e.InnerException ?? e).ToString());
                    }
                }
            }
            throw new AndroidJavaException("java.lang.NoSuchMethodError: " + methodName);
        }
    }

    public static partial class EngineHost
    {
        private static readonly Dictionary<string, Type> s_JavaClasses = new Dictionary<string, Type>();
        private static readonly ConcurrentQueue<string[]> s_PluginMessages = new ConcurrentQueue<string[]>();

        /// <summary>The host loads a plugin: a class whose full name is the Java class name.</summary>
        public static void LoadJavaPlugin(Type pluginClass)
        {
            s_JavaClasses[pluginClass.FullName] = pluginClass;
        }

        internal static Type FindJavaClass(string className)
        {
            Type t;
            return s_JavaClasses.TryGetValue(className, out t) ? t : null;
        }

        /// <summary>
        /// What a plugin calls to reach the game (UnityPlayer.UnitySendMessage): the method of the
        /// object with that name gets the message at the start of the next frame, on the main thread.
        /// </summary>
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            s_PluginMessages.Enqueue(new string[] { objectName, methodName, message });
        }

        private static void DeliverPluginMessages()
        {
            string[] msg;
            while (s_PluginMessages.TryDequeue(out msg))
            {
                GameObject target = null;
                foreach (GameObject go in AllGameObjects())
                {
                    if (go.name == msg[0] && go.activeInHierarchy)
                    {
                        target = go;
                        break;
                    }
                }
                if ((object)target == null)
                {
                    Debug.LogWarning("UnitySendMessage: object " + msg[0] + " not found!");
                    continue;
                }
                target.SendMessage(msg[1], msg[2], SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
