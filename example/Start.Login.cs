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

        /// <summary>hide PATH: the object at PATH is inactive, as the scene saved it (a panel that opens later).</summary>
        private void Hide(string[] a)
        {
            (EngineHost.FindPath(Rest(a, 1)) ?? EngineHost.MakePlaceholderPath(Rest(a, 1))).SetActive(false);
            mOut.WriteLine("hidden " + Rest(a, 1));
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
        /// prefab PATH TYPE [CHILD]: the game's script TYPE on the prefab that Resources.Load gives for
        /// PATH, or on its child at CHILD (what the prefab would hold, its empty engine and NGUI fields
        /// wired to blank children of the prefab).
        /// </summary>
        private void Prefab(string[] a)
        {
            Type type = EngineHost.FindType(a[2]);
            if (type == null)
            {
                throw new ArgumentException("no component type " + a[2]);
            }
            GameObject prefab = (GameObject)Resources.Load(a[1], typeof(GameObject));
            if (a.Length > 3)
            {
                prefab = prefab.transform.Find(a[3]).gameObject;
            }
            if (prefab.GetComponent(type) == null)
            {
                EngineHost.AddSceneComponent(prefab, type, c => FillSceneFields(c, name => prefab.transform.Find(name).gameObject));
            }
            mOut.WriteLine("prefab " + a[1] + (a.Length > 3 ? "/" + a[3] : "") + " holds " + type.Name);
        }
    }
}
