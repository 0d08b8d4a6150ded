// Stand-in for the Unity 4 engine: audio clips, sources and the listener, the microphone,
// animations and particle systems. There is no audio device and nothing is drawn: each keeps the
// values the code sets and reads, and plays for the time its clip or system lasts, in game time.
// The microphone hears what the host says the player speaks (EngineHost.Speak).
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        internal float[] m_Data = new float[0];
        internal int m_Channels = 1;
        internal int m_Frequency;

        /// <summary>No sound is packaged: a loaded clip is blank and lasts no time; a made one lasts as long as its samples.</summary>
        public float length
        {
            get { return m_Frequency > 0 ? (float)samples / m_Frequency : 0f; }
        }

        public int samples
        {
            get { return m_Data.Length / Math.Max(1, m_Channels); }
        }

        public int channels
        {
            get { return m_Channels; }
        }

        public int frequency
        {
            get { return m_Frequency; }
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
        {
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.m_Channels = channels;
            clip.m_Frequency = frequency;
            clip.m_Data = new float[lengthSamples * channels];
            return clip;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            int from = offsetSamples * m_Channels;
            Array.Copy(data, 0, m_Data, from, Math.Min(data.Length, m_Data.Length - from));
            return true;
        }

        public bool GetData(float[] data, int offsetSamples)
        {
            int from = offsetSamples * m_Channels;
            Array.Copy(m_Data, from, data, 0, Math.Min(data.Length, m_Data.Length - from));
            return true;
        }
    }

    /// <summary>
    /// The device's microphone. What the player says is what the host hands in (EngineHost.Speak:
    /// a tone of so many hertz, 0 for silence); a recording fills its clip with it as game time passes.
    /// </summary>
    public static class Microphone
    {
        private static AudioClip s_Clip;
        private static float s_Start;
        private static int s_Filled;
        private static float s_Tone;

        public static string[] devices
        {
            get { return new string[] { "Microphone" }; }
        }

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            s_Clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false, false);
            s_Start = Time.time;
            s_Filled = 0;
            return s_Clip;
        }

        public static bool IsRecording(string deviceName)
        {
            return (object)s_Clip != null;
        }

        /// <summary>How many samples are recorded so far.</summary>
        public static int GetPosition(string deviceName)
        {
            Fill();
            return s_Filled;
        }

        public static void End(string deviceName)
        {
            Fill();
            s_Clip = null;
        }

        /// <summary>The clip up to now holds what the player said.</summary>
        private static void Fill()
        {
            if ((object)s_Clip == null)
            {
                return;
            }
            int now = Math.Min(s_Clip.samples, (int)((Time.time - s_Start) * s_Clip.frequency));
            for (; s_Filled < now; s_Filled++)
            {
                s_Clip.m_Data[s_Filled] = s_Tone == 0f ? 0f : 0.5f * Mathf.Sin(2f * Mathf.PI * s_Tone * s_Filled / s_Clip.frequency);
            }
        }

        internal static void Speak(float hertz)
        {
            Fill();
            s_Tone = hertz;
        }
    }

    /// <summary>Plays nothing: Play marks it playing for its clip's length (a looping source until Stop).</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public int priority = 128;
        public float minDistance = 1f;
        public float spread;
        private bool m_Playing;
        private float m_Start;

        public bool isPlaying
        {
            get
            {
                if (!m_Playing)
                {
                    return false;
                }
                return loop ? clip != null : clip != null && Time.time < m_Start + clip.length;
            }
        }

        public void Play()
        {
            m_Playing = true;
            m_Start = Time.time;
        }

        public void PlayDelayed(float delay)
        {
            m_Playing = true;
            m_Start = Time.time + delay;
        }

        /// <summary>A one-shot sound does not change what the source plays.</summary>
        public void PlayOneShot(AudioClip clip)
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        public void Stop()
        {
            m_Playing = false;
        }
    }

    public class AudioListener : Behaviour
    {
    }

    public enum WrapMode
    {
        Loop = 2,
    }

    /// <summary>Keeps its wrap mode; there are no clips to play (no art is packaged).</summary>
    public class Animation : Behaviour
    {
        public WrapMode wrapMode;

        public bool Play()
        {
            return false;
        }

        public void Stop()
        {
        }
    }

    /// <summary>Emits nothing: Play starts it, it stops after its duration unless it loops.</summary>
    public class ParticleSystem : Component
    {
        public float duration = 5f;
        public bool loop = true;
        public float emissionRate = 10f;
        public float startSize = 1f;
        private bool m_Playing;
        private float m_Start;

        public float time
        {
            get { return m_Playing ? Time.time - m_Start : 0f; }
            set { m_Start = Time.time - value; }
        }

        public bool isPlaying
        {
            get { return m_Playing && (loop || Time.time - m_Start < duration); }
        }

        public bool isStopped
        {
            get { return !isPlaying; }
        }

        public void Play()
        {
            Play(true);
        }

        public void Play(bool withChildren)
        {
            foreach (ParticleSystem p in Systems(withChildren))
            {
                if (!p.isPlaying)
                {
                    p.m_Playing = true;
                    p.m_Start = Time.time;
                }
            }
        }

        public void Stop()
        {
            Stop(true);
        }

        public void Stop(bool withChildren)
        {
            foreach (ParticleSystem p in Systems(withChildren))
            {
                p.m_Playing = false;
            }
        }

        public void Clear()
        {
        }

        public bool IsAlive()
        {
            return IsAlive(true);
        }

        public bool IsAlive(bool withChildren)
        {
            foreach (ParticleSystem p in Systems(withChildren))
            {
                if (p.isPlaying)
                {
                    return true;
                }
            }
            return false;
        }

        private ParticleSystem[] Systems(bool withChildren)
        {
            return withChildren ? gameObject.GetComponentsInChildren<ParticleSystem>(true) : new ParticleSystem[] { this };
        }
    }

    public static partial class EngineHost
    {
        /// <summary>The player speaks into the microphone from now: a tone of so many hertz (0: silence).</summary>
        public static void Speak(float hertz)
        {
            Microphone.Speak(hertz);
        }
    }
}
