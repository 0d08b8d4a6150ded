// Stand-in for the Unity 4 engine: Time (stepped by EngineHost's frames), Application (levels,
// quit, paths), Debug (to the console), PlayerPrefs (kept in a file), coroutines and their waits,
// and Handheld (no video is played: the call is logged).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's runtime services: Time advances only when Step is called, once per frame,
    /// and WaitForSeconds and Coroutine read that clock to decide when a coroutine resumes.
    /// Application records level loads, quit requests and paths, and hands level changes to
    /// EngineHost. Debug writes to the console and raises LogWritten. PlayerPrefs keeps keys and
    /// values as tab-separated, escaped lines in a file under persistentDataPath and reloads them
    /// whenever that path changes.
    /// </summary>
    public static class Time
    {
        private static float s_Time;
        private static float s_RealTime;
        private static float s_DeltaTime;
        private static int s_FrameCount;

        public static float timeScale = 1f;

        public static float time
        {
            get { return s_Time; }
        }

        public static float deltaTime
        {
            get { return s_DeltaTime; }
        }

        public static float realtimeSinceStartup
        {
            get { return s_RealTime; }
        }

        public static int frameCount
        {
            get { return s_FrameCount; }
        }

        /// <summary>
        /// realtimeSinceStartup grows only by the seconds passed here, so it is frame time without
        /// timeScale, unlike Unity, where it follows the wall clock even when frames stall.
        /// </summary>
        internal static void Step(float seconds)
        {
            s_FrameCount++;
            s_DeltaTime = seconds * timeScale;
            s_Time += s_DeltaTime;
            s_RealTime += seconds;
        }

        internal static void Reset()
        {
            s_Time = 0f;
            s_RealTime = 0f;
            s_DeltaTime = 0f;
            s_FrameCount = 0;
            timeScale = 1f;
        }
    }

    public enum RuntimePlatform
    {
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
    }

    public static class Application
    {
        private static string s_LoadedLevelName = "";
        private static readonly List<string> s_Levels = new List<string>();

        /// <summary>Set when the game called Quit; the host stops then.</summary>
        public static bool quitRequested { get; private set; }

        public static string loadedLevelName
        {
            get { return s_LoadedLevelName; }
        }

        public static RuntimePlatform platform
        {
            // Always Android in this stub, unlike Unity, which reports the platform the player
            // runs on, so code that branches on platform takes its Android path.
            get { return RuntimePlatform.Android; }
        }

        public static int targetFrameRate { get; set; }

        public static string dataPath
        {
            get { return AppContext.BaseDirectory.TrimEnd('/'); }
        }

        /// <summary>Where the player keeps its files: UNITY_PERSISTENT_DATA_PATH, else the engine's place for this company and product.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "minolor", "tank3D");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>Loads the level at the end of this frame; scenes are not written, so it holds only what code and the start add.</summary>
        public static void LoadLevel(string name)
        {
            EngineHost.ScheduleLevel(name);
        }

        /// <summary>Loads the level into the scene at the end of this frame, keeping what is there.</summary>
        public static AsyncOperation LoadLevelAdditiveAsync(string levelName)
        {
            EngineHost.ScheduleAdditiveLevel(levelName);
            return new AsyncOperation();
        }

        /// <summary>Nothing is drawn: the shot is a blank picture, written where the device writes it (persistentDataPath).</summary>
        public static void CaptureScreenshot(string filename)
        {
            Debug.Log("CaptureScreenshot " + filename);
            string path = System.IO.Path.Combine(persistentDataPath, filename);
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            System.IO.File.WriteAllBytes(path, BlankPng);
        }

        /// <summary>A 1 x 1 transparent PNG.</summary>
        private static readonly byte[] BlankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

        /// <summary>No browser on the player: the address is logged.</summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }

        internal static int SetLoadedLevel(string name)
        {
            s_LoadedLevelName = name;
            if (!s_Levels.Contains(name))
            {
                s_Levels.Add(name);
            }
            return s_Levels.IndexOf(name);
        }

        public static void Quit()
        {
            quitRequested = true;
        }

        internal static void Reset()
        {
            s_LoadedLevelName = "";
            quitRequested = false;
        }
    }

    public enum LogType
    {
        Error = 0,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public static class Debug
    {
        /// <summary>Every line the game logs, for the host; the console gets them too.</summary>
        public static event Action<string, LogType> LogWritten;

        private static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            string line = type == LogType.Log ? text : type + ": " + text;
            lock (typeof(Debug))
            {
                Console.WriteLine(line);
            }
            Action<string, LogType> written = LogWritten;
            if (written != null)
            {
                written(text, type);
            }
        }

        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }
    }

    /// <summary>The player's preferences, kept in a file under persistentDataPath as the engine keeps them on the device.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> s_Values;
        private static string s_File;

        private static Dictionary<string, string> Values
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
                if (s_Values == null || s_File != file)
                {
                    s_File = file;
                    s_Values = new Dictionary<string, string>();
                    if (File.Exists(file))
                    {
                        foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0)
                            {
                                s_Values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                            }
                        }
                    }
                }
                return s_Values;
            }
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }

        private static void Set(string key, string value)
        {
            // Every change is written to the file at once in this stub, whereas Unity keeps
            // changes in memory until Save is called or the application quits.
            Values[key] = value;
            Save();
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static void SetString(string key, string value)
        {
            Set(key, value ?? "");
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            string s;
            int v;
            return Values.TryGetValue(key, out s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            string s;
            float v;
            return Values.TryGetValue(key, out s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            string s;
            return Values.TryGetValue(key, out s) ? s : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key))
            {
                Save();
            }
        }

        public static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in Values)
            {
                sb.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
            }
            File.WriteAllText(s_File, sb.ToString(), Encoding.UTF8);
        }
    }

    /// <summary>What a coroutine can wait on; the player loop resumes it once KeepWaiting is false.</summary>
    public class YieldInstruction
    {
        internal virtual bool KeepWaiting
        {
            get { return false; }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        private readonly float m_Seconds;
        private float m_Until = -1f;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }

        internal void Begin()
        {
            m_Until = Time.time + m_Seconds;
        }

        internal override bool KeepWaiting
        {
            get { return Time.time < m_Until; }
        }
    }

    /// <summary>Something else a coroutine may wait on (WWW, an operation): the engine's own waits implement it.</summary>
    internal interface IEngineWait
    {
        bool KeepWaiting { get; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        internal bool m_Finished;
        private object m_Current;
        private int m_StepFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Routine = routine;
        }

        /// <summary>Another coroutine waiting on this one waits until it ends.</summary>
        internal override bool KeepWaiting
        {
            get { return !m_Finished; }
        }

        /// <summary>True while what the routine yielded still holds it back (or it already ran this frame).</summary>
        internal bool IsWaiting
        {
            get
            {
                if (m_Finished)
                {
                    return false;
                }
                if (m_StepFrame == Time.frameCount)
                {
                    return true;
                }
                YieldInstruction y = m_Current as YieldInstruction;
                if (y != null)
                {
                    return y.KeepWaiting;
                }
                IEngineWait w = m_Current as IEngineWait;
                return w != null && w.KeepWaiting;
            }
        }

        /// <summary>Runs the routine to its next yield.</summary>
        internal void Step()
        {
            if (m_Finished)
            {
                return;
            }
            m_StepFrame = Time.frameCount;
            bool more;
            try
            {
                more = m_Routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more || m_Owner.m_Destroyed)
            {
                m_Finished = true;
                m_Owner.m_Coroutines.Remove(this);
                return;
            }
            m_Current = m_Routine.Current;
            WaitForSeconds wait = m_Current as WaitForSeconds;
            if (wait != null)
            {
                wait.Begin();
            }
        }
    }

    public enum FullScreenMovieControlMode
    {
        CancelOnInput = 2,
    }

    public static class Handheld
    {
        /// <summary>No video device: the call is logged and returns at once, as when the movie is skipped.</summary>
        public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            Debug.Log("PlayFullScreenMovie " + path);
        }
    }
}
