/*
 * Counts a match time down with the game's delta time. Once it falls to 30 seconds or less, it
 * switches the main camera's AudioSource to the clip loaded in Init. Update does nothing until
 * Init has run, and the swap happens only once.
 */
using UnityEngine;
using TankUnity;

namespace TankUnity
{
    public class ChangBackGroundAudio : MonoBehaviour
    {
        private float mTime;
        private AudioClip mClip;
        private bool mStart;

        public ChangBackGroundAudio()
        {

        }
        public void Init(float time)
        {
            mTime = time;
            mClip = ResourceManager.LoadResource<AudioClip>("Audio/login");
            mStart = true;
        }
        public void ChangeBg(AudioClip clip)
        {
            AudioSource source = Camera.main.gameObject.GetComponent<AudioSource>();
            if (null == source)
            {
                // A missing source is created looping at volume 0.2. An existing one keeps its own
                // settings and only gets the new clip.
                source = Camera.main.gameObject.AddComponent<AudioSource>();
                source.priority = 128;
                source.volume = 0.2f;
                source.pitch = 1;
                source.loop = true;
            }
            source.Stop();
            source.clip = clip;
            source.Play();
        }
        public bool IsFinalTime()
        {
            if (mTime <= 30)
            {
                return true;
            }
            return false;
        }
        private void Update()
        {
            if (!mStart)
            {
                return;
            }

            mTime -= GameManager.GetDeltaTime();
            // For example, Init(90) swaps the music after 60 seconds of game time. IsFinalTime
            // uses the same 30 second threshold.
            if (mTime <= 30)
            {
                AudioSource source = Camera.main.gameObject.GetComponent<AudioSource>();
                source.Stop();
                source.clip = mClip;
                source.Play();
                mStart = false;
            }
        }
    }
}
