using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The host's part of the game: boots the engine stand-in with the first scene's script,
    /// InitGameManager, runs frames and carries out the user's commands, one per line
    /// (scene content, input, the screen). Game logic never goes here.
    /// </summary>
    public partial class Start
    {
        private readonly TextWriter mOut;
        private readonly Dictionary<string, Action<string[]>> mCommands = new Dictionary<string, Action<string[]>>();
        private bool mQuit;

        public Start(TextWriter output)
        {
            mOut = output;
            mCommands["frames"] = Frames;
            mCommands["add"] = Add;
            mCommands["tap"] = Tap;
            mCommands["show"] = Show;
            mCommands["quit"] = a => Quit();
            mCommands["script"] = Script;
            // the device sends the app to the background and back
            mCommands["pause"] = a => { EngineHost.SendToAll("OnApplicationFocus", false); EngineHost.SendToAll("OnApplicationPause", true); };
            mCommands["resume"] = a => { EngineHost.SendToAll("OnApplicationPause", false); EngineHost.SendToAll("OnApplicationFocus", true); };
            AddInputCommands();
            AddServerCommands();
            AddSceneCommands();
            AddLoginCommands();
            AddPhysicsCommands();
            AddBattleCommands();
        }

        /// <summary>A fresh player with the first scene's script, InitGameManager, on its object.</summary>
        public void Boot()
        {
            EngineHost.Boot();
            // the device loads the game's platform plugin
            com.minolor.game.tank3D.Platform.Boot();
            BootServer();
            PointGameAtServer();
            PointNoticeAtThisMachine();
            GameObject first = new GameObject("InitGameManager");
            first.AddComponent<InitGameManager>();
            mOut.WriteLine("boot: InitGameManager");
        }

        /// <summary>The app quits: every script hears it, once.</summary>
        public void Quit()
        {
            if (!mQuit)
            {
                mQuit = true;
                EngineHost.SendToAll("OnApplicationQuit", null);
            }
        }

        public void Run(TextReader input)
        {
            string line;
            while (!mQuit && (line = input.ReadLine()) != null)
            {
                Execute(line);
            }
        }

        public void Run(string script)
        {
            Run(new StringReader(script));
        }

        /// <summary>script PATH: the commands of the script file at PATH (a screen's lines under example/scenes), carried out here.</summary>
        private void Script(string[] a)
        {
            using (StreamReader file = new StreamReader(Rest(a, 1)))
            {
                Run(file);
            }
        }

        public void Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                return;
            }
            string[] words = Words(line);
            Action<string[]> command;
            if (!mCommands.TryGetValue(words[0], out command))
            {
                mOut.WriteLine("unknown command: " + words[0]);
                return;
            }
            mOut.WriteLine("> " + line);
            try
            {
                command(words);
            }
            catch (Exception e)
            {
                mOut.WriteLine("command failed: " + e.Message);
            }
            if (Application.quitRequested && !mQuit)
            {
                mOut.WriteLine("application quit");
                Quit();
            }
        }

        /// <summary>
        /// The words of a line; words from one starting with a double quote to the next one ending
        /// with it are one word without the quotes (a path with spaces: "UI Root (2D)/Camera").
        /// </summary>
        private static string[] Words(string line)
        {
            List<string> words = new List<string>(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            for (int i = 0; i < words.Count; i++)
            {
                int end = words[i].StartsWith("\"") ? words.FindIndex(i, w => w.Length > 1 && w.EndsWith("\"")) : -1;
                if (end >= 0)
                {
                    string word = string.Join(" ", words.GetRange(i, end - i + 1));
                    words.RemoveRange(i, end - i + 1);
                    words.Insert(i, word.Substring(1, word.Length - 2));
                }
            }
            return words.ToArray();
        }

        /// <summary>The words after the first count ones, joined again (a text with spaces).</summary>
        private static string Rest(string[] words, int from)
        {
            return from < words.Length ? string.Join(" ", words, from, words.Length - from) : "";
        }

        private GameObject Existing(string path)
        {
            GameObject go = EngineHost.FindPath(path);
            if ((object)go == null)
            {
                throw new ArgumentException("no object at " + path);
            }
            return go;
        }

        private void Frames(string[] a)
        {
            int n = a.Length > 1 ? int.Parse(a[1], CultureInfo.InvariantCulture) : 1;
            for (int i = 0; i < n && !Application.quitRequested; i++)
            {
                EngineHost.Frame();
            }
        }

        /// <summary>add PATH TYPE: what a scene would have held, the game's script TYPE on the object at PATH (it may hold spaces).</summary>
        private void Add(string[] a)
        {
            string name = a[a.Length - 1];
            string path = string.Join(" ", a, 1, a.Length - 2);
            Type type = EngineHost.FindType(name);
            if (type == null)
            {
                throw new ArgumentException("no component type " + name);
            }
            GameObject go = EngineHost.FindPath(path) ?? EngineHost.MakePlaceholderPath(path);
            EngineHost.AddSceneComponent(go, type, c => { LinksBeforeAdd(c); FillSceneFields(c, path); });
            mOut.WriteLine("added " + type.Name + " to " + path);
        }

        /// <summary>
        /// The references a scene would have wired in the script's inspector: each empty field
        /// of an engine or NGUI type (or GameObject, Transform) gets a blank child named after it
        /// (an empty array field an empty array).
        /// </summary>
        private static void FillSceneFields(Component c, string path)
        {
            FillSceneFields(c, name => EngineHost.MakePlaceholderPath(path + "/" + name));
        }

        /// <summary>The same for a script on a prefab: the blank children are the prefab's own (child NAME).</summary>
        private static void FillSceneFields(Component c, Func<string, GameObject> child)
        {
            for (Type t = c.GetType(); t != null && t.Assembly == c.GetType().Assembly; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Type ft = f.FieldType;
                    bool serialized = f.IsPublic || f.GetCustomAttribute<SerializeField>() != null;
                    if (serialized && ft.IsArray && !f.IsInitOnly && f.GetValue(c) == null)
                    {
                        // a scene saves an array field as an array, empty when nothing was put in it
                        f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                        continue;
                    }
                    // an NGUI control without an event receiver sends its events to its own object
                    if (!serialized || f.IsInitOnly || !(ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft)) || f.GetValue(c) != null
                        || (f.Name == "eventReceiver" && EngineHost.PlaceholderAssemblies.Contains(t.Assembly.GetName().Name)))
                    {
                        continue;
                    }
                    if (ft != typeof(GameObject) && !EngineHost.PlaceholderAssemblies.Contains(ft.Assembly.GetName().Name))
                    {
                        continue;
                    }
                    GameObject go = child(f.Name);
                    f.SetValue(c, ft == typeof(GameObject) ? (object)go : go.GetComponent(ft));
                }
            }
        }

        /// <summary>tap PATH: a finger on the object; NGUI's UICamera sends OnPress(true), OnPress(false) and OnClick.</summary>
        private void Tap(string[] a)
        {
            GameObject go = Existing(Rest(a, 1));
            if (!go.activeInHierarchy)
            {
                throw new ArgumentException(Rest(a, 1) + " is not active");
            }
            UICamera.Tap(go);
        }

        /// <summary>show [PATH]: the active objects under PATH (all when none) with their texts and sprites.</summary>
        private void Show(string[] a)
        {
            mOut.WriteLine("scene " + Application.loadedLevelName);
            if (a.Length > 1)
            {
                ShowTree(Existing(Rest(a, 1)).transform, 0);
                return;
            }
            foreach (GameObject root in EngineHost.Roots())
            {
                ShowTree(root.transform, 0);
            }
        }

        private void ShowTree(Transform t, int depth)
        {
            if (!t.gameObject.activeSelf)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(' ', depth * 2).Append(t.name);
            List<string> names = new List<string>();
            foreach (Component c in t.GetComponents<Component>())
            {
                if (c is Transform)
                {
                    continue;
                }
                Behaviour b = c as Behaviour;
                names.Add(b != null && !b.enabled ? c.GetType().Name + " off" : c.GetType().Name);
                string text = Member(c, "text");
                if (text != null)
                {
                    sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
                }
                string sprite = Member(c, "spriteName");
                if (!string.IsNullOrEmpty(sprite))
                {
                    sb.Append(" sprite=").Append(sprite);
                }
            }
            if (names.Count > 0)
            {
                sb.Append(" [").Append(string.Join(", ", names)).Append(']');
            }
            mOut.WriteLine(sb.ToString());
            foreach (Transform child in t)
            {
                ShowTree(child, depth + 1);
            }
        }

        /// <summary>A public string member of a component (a label's text, a sprite's name), or null.</summary>
        private static string Member(Component c, string name)
        {
            PropertyInfo p = c.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (p != null && p.PropertyType == typeof(string) && p.GetIndexParameters().Length == 0)
            {
                return (string)p.GetValue(c, null);
            }
            FieldInfo f = c.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
            if (f != null && f.FieldType == typeof(string))
            {
                return (string)f.GetValue(c);
            }
            return null;
        }
    }
}
