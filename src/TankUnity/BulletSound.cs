/*
 * A singleton created on demand plays bullet-hit sounds through one AudioSource. The Sound
 * property creates a "Sound" object on first access, and that object's Start loads both clips and
 * reads the sound setting. Both play methods share the same source, so a new hit replaces whatever
 * clip was still playing.
 */
using UnityEngine;

namespace TankUnity
{
    public class BulletSound: MonoBehaviour
    {
        AudioClip mHitGround = null;
        AudioClip mHitBunker = null;

        AudioSource mHitSource = null;

        bool bPlay = true;

        static BulletSound sSound = null;
        void Start()
        {
            mHitSource = gameObject.AddComponent<AudioSource>();
            mHitSource.minDistance = 20.0f;
            mHitGround = ResourceManager.LoadResource<AudioClip>("Audio/HitGround");
            mHitBunker = ResourceManager.LoadResource<AudioClip>("Audio/HitBunker");

            mHitSource.Stop();

            // The sound setting is read only once, so changing it later does not affect this
            // instance.
            bPlay = GlobalConfig.GetConfigInt(GlobalConfig.Setting_Game_Sound_Check) == 0? false:true;

        }

        public static BulletSound Sound
        {
            get
            {
                if (sSound == null)
                {
                    sSound = new GameObject("Sound").AddComponent<BulletSound>();
                }

                return sSound;
            }
        }

        public void PlayHitGround()
        {
            // mHitSource stays null until Start runs, so a hit requested in the same frame the
            // singleton is created is skipped silently.
            if (bPlay && mHitSource != null)
            {
                mHitSource.clip = mHitGround;

                mHitSource.Play();
            }
        }

        public void PlayHitBunker()
        {
            if (bPlay && mHitSource != null)
            {
                mHitSource.clip = mHitBunker;

                mHitSource.Play();
            }
        }
    }
}
