// Stand-in for the Unity 4 engine: Resources, TextAsset and AsyncOperation. Resources.Load reads
// the game's packaged files (src/Resources, copied beside the program as Resources/): a text file
// gives a TextAsset. Art, sound and prefabs are not packaged, so any other load gives a blank
// asset of the asked type: a blank prefab (kept out of the scene, copied by Instantiate; an
// untyped load gives it too), a prefab holding a blank component of that type, or a blank object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        [SerializeField]
        internal byte[] m_Bytes = new byte[0];

        public string text
        {
            get { return Encoding.UTF8.GetString(m_Bytes); }
        }
    }

    /// <summary>An operation the engine finishes at the end of the frame it was asked in.</summary>
    public class AsyncOperation : YieldInstruction
    {
        private readonly int m_Frame;

        internal AsyncOperation()
        {
            m_Frame = Time.frameCount;
        }

        public bool isDone
        {
            get { return Time.frameCount > m_Frame; }
        }

        public float progress
        {
            get { return isDone ? 1f : 0f; }
        }

        internal override bool KeepWaiting
        {
            get { return !isDone; }
        }
    }

    public static class Resources
    {
        private static readonly string[] s_TextExtensions = { ".txt", ".bytes", ".csv", ".tsv", ".xml", ".json", ".html", ".htm", ".yaml" };
        private static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        private static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        /// <summary>The asset at this path under Resources (without extension); loaded once, as the engine keeps it.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            Object asset;
            if (s_Loaded.TryGetValue(key, out asset) && asset != null)
            {
                return asset;
            }
            asset = LoadFile(path, systemTypeInstance) ?? LoadedPrefab(path, systemTypeInstance) ?? MakeBlank(path, systemTypeInstance);
            if ((object)asset != null)
            {
                s_Loaded[key] = asset;
            }
            return asset;
        }

        private static Object LoadFile(string path, Type type)
        {
            if (!type.IsAssignableFrom(typeof(TextAsset)))
            {
                return null;
            }
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? "");
            string name = Path.GetFileName(path);
            if (!Directory.Exists(dir))
            {
                return null;
            }
            foreach (string ext in s_TextExtensions)
            {
                string file = Path.Combine(dir, name + ext);
                if (File.Exists(file))
                {
                    TextAsset t = new TextAsset();
                    t.name = name;
                    t.m_Bytes = File.ReadAllBytes(file);
                    return t;
                }
            }
            return null;
        }

        /// <summary>
        /// The prefab at this path already loaded as another type (a GameObject, or one of its
        /// components): the prefab itself, or its component of the asked type, as the engine gives
        /// one asset whatever type it is asked as.
        /// </summary>
        private static Object LoadedPrefab(string path, Type type)
        {
            foreach (KeyValuePair<string, Object> loaded in s_Loaded)
            {
                if (!loaded.Key.EndsWith(":" + path) || loaded.Value == null)
                {
                    continue;
                }
                GameObject prefab = loaded.Value as GameObject;
                if ((object)prefab == null && loaded.Value is Component)
                {
                    prefab = ((Component)loaded.Value).gameObject;
                }
                if ((object)prefab == null)
                {
                    continue;
                }
                if (type.IsAssignableFrom(typeof(GameObject)))
                {
                    return prefab;
                }
                if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    return prefab.GetComponent(type) ?? prefab.AddComponent(type);
                }
            }
            return null;
        }

        /// <summary>
        /// A blank asset of the asked type. A plain (untyped) load of what is not packaged is the
        /// prefab a GameObject load of the path gives: the scripts load their prefabs that way.
        /// </summary>
        private static Object MakeBlank(string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (type == typeof(Object))
            {
                return Load(path, typeof(GameObject));
            }
            if (type.IsAbstract)
            {
                return null;
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = EngineHost.MakePlaceholder(name);
                prefab.m_IsAsset = true;
                return type == typeof(GameObject) ? (Object)prefab : prefab.AddComponent(type);
            }
            Object blank = (Object)Activator.CreateInstance(type, true);
            blank.name = name;
            return blank;
        }

        /// <summary>Every object of the type, in the scene or not (inactive objects and loaded assets too).</summary>
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            List<Object> result = new List<Object>();
            foreach (GameObject go in EngineHost.AllObjectsAndAssets())
            {
                if (type.IsInstanceOfType(go))
                {
                    result.Add(go);
                }
                foreach (Component c in go.m_Components)
                {
                    if (type.IsInstanceOfType(c) && !c.m_Destroyed)
                    {
                        result.Add(c);
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>Nothing is unloaded: the assets are small; the operation ends with the frame.</summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }
    }

    public static partial class EngineHost
    {
        internal static IEnumerable<GameObject> AllObjectsAndAssets()
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (!go.m_Destroyed)
                {
                    yield return go;
                }
            }
        }
    }
}
