using System;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The host's part for the login screen: the announcement page comes from this machine, and
    /// the scripts a prefab would hold (a server list row) are attached as a scene's are.
    /// </summary>
    public partial class Start
    {
        /// <summary>Where the login screen's announcement is fetched unless TANK_NOTICE_URL names another page.</summary>
        public const string NoticeUrl = "http://127.0.0.1:19103/notice.html";

        private void AddLoginCommands()
        {
            mCommands["prefab"] = Prefab;
            mCommands["hide"] = Hide;
            mCommands["object"] = SceneObject;
        }

        /// <summary>The announcement page is asked of this machine, never of the address the game names.</summary>
        private void PointNoticeAtThisMachine()
        {
            string url = Environment.GetEnvironmentVariable("TANK_NOTICE_URL");
            TankUnity.UILoginNotice.url = string.IsNullOrEmpty(url) ? NoticeUrl : url;
        }

        /// <summary>hide PATH: the object at PATH (or PATH:[CHILD] in a prefab) is inactive, as the scene saved it (a panel that opens later).</summary>
        private void Hide(string[] a)
        {
            string path = Rest(a, 1);
            // PATH:[CHILD] is a prefab's object, saved inactive
            GameObject go = path.Contains(":") ? PrefabObject(path) : EngineHost.FindPath(path) ?? EngineHost.MakePlaceholderPath(path);
            go.SetActive(false);
            mOut.WriteLine("hidden " + path);
        }

        /// <summary>
        /// object PATH: a plain object of the scene at PATH, not a placeholder: a child it lacks is
        /// missing (Find gives null), as in a grid the game fills with rows.
        /// </summary>
        private void SceneObject(string[] a)
        {
            string path = Rest(a, 1).Trim('/');
            int slash = path.LastIndexOf('/');
            GameObject go = new GameObject(path.Substring(slash + 1));
            if (slash > 0)
            {
                go.transform.parent = EngineHost.MakePlaceholderPath(path.Substring(0, slash)).transform;
            }
            mOut.WriteLine("object " + path);
        }

        /// <summary>
        /// prefab PATH TYPE [CHILD], or prefab PATH[:CHILD] TYPE: the game's script TYPE on the prefab
        /// that Resources.Load gives for PATH, or on its object at CHILD (which may hold spaces in the
        /// second form), what the prefab would hold, its empty engine and NGUI fields wired to blank
        /// children of the prefab as add does.
        /// </summary>
        private void Prefab(string[] a)
        {
            bool typeSecond = a.Length > 2 && EngineHost.FindType(a[2]) != null;
            string typeName = typeSecond ? a[2] : a[a.Length - 1];
            Type type = EngineHost.FindType(typeName);
            if (type == null)
            {
                throw new ArgumentException("no component type " + typeName);
            }
            string path = typeSecond ? a[1] + (a.Length > 3 ? ":" + Rest(a, 3) : "") : string.Join(" ", a, 1, a.Length - 2);
            GameObject prefab = PrefabObject(path);
            Func<string, GameObject> child = name => prefab.transform.Find(name).gameObject;
            Component script = prefab.GetComponent(type);
            if (script == null)
            {
                EngineHost.AddSceneComponent(prefab, type, c => FillSceneFields(c, child));
            }
            else
            {
                // an engine or NGUI type the placeholder already gave: its empty fields filled all the same
                FillSceneFields(script, child);
            }
            mOut.WriteLine("prefab " + path + " holds " + type.Name);
        }

        /// <summary>The prefab that Resources.Load gives for PATH, or for PATH:CHILD its object at CHILD (a row template it holds).</summary>
        private static GameObject PrefabObject(string path)
        {
            string[] at = path.Split(new[] { ':' }, 2);
            GameObject prefab = (GameObject)Resources.Load(at[0], typeof(GameObject));
            return at.Length > 1 && at[1].Length > 0 ? prefab.transform.Find(at[1]).gameObject : prefab;
        }
    }
}
