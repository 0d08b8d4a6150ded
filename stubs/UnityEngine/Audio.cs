// Stand-in for the Unity 4 engine: audio clips, sources and the listener, animations and
// particle systems. There is no audio device and nothing is drawn: each keeps the values the code
// sets and reads, and plays for the time its clip or system lasts, in game time.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>No sound is packaged: a clip is blank and lasts no time.</summary>
        public float length
        {
            get { return 0f; }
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
}
