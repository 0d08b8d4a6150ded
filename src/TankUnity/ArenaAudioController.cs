using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 战场语音: the own tank's sounds (AudioType, ArenaAudioType and TankEnums' effect sounds)
    /// wait in one queue and play one after another on the tank this sits on, in the voice of
    /// the crew member's sex (mSex, 0 male).
    /// </summary>
    public class ArenaAudioController : MonoBehaviour
    {
        public static List<int> sListAudio = new List<int>();
        public static int mSex = 0;
        private static ArenaAudioController sInstance = null;

        private PlayerController mController;
        private AudioSource mSource;

        /// <summary>
        /// Only sounds the game's settings allow are queued.
        /// </summary>
        public static void AddAudio(int AudioID)
        {
            if (!MusicSetting.mIsGameMusic)
            {
                return;
            }
            sListAudio.Add(AudioID);
        }

        /// <summary>
        /// The clip under Audio/Arena: the id, with the female voice's prefix when mSex is 1.
        /// </summary>
        public static string AudioPath(int AudioID)
        {
            return "Audio/Arena/" + (mSex == 1 ? "w_" : "m_") + AudioID;
        }

        public void SetController(PlayerController Controller)
        {
            mController = Controller;
            if (Controller is ArenaPlayerController)
            {
                sInstance = this;
            }
        }

        void Awake()
        {
            mSource = gameObject.AddComponent<AudioSource>();
            mSource.loop = false;
        }

        void OnDestroy()
        {
            if (sInstance == this)
            {
                sInstance = null;
                sListAudio.Clear();
            }
        }

        void Update()
        {
            if (sInstance != this || mController == null || mSource == null)
            {
                return;
            }
            if (mSource.isPlaying || sListAudio.Count == 0)
            {
                return;
            }
            int lID = sListAudio[0];
            sListAudio.RemoveAt(0);
            AudioClip lClip = ResourceManager.LoadResource<AudioClip>(AudioPath(lID));
            if (lClip == null)
            {
                return;
            }
            mSource.clip = lClip;
            mSource.volume = MusicSetting.mGameMusicVolume;
            mSource.Play();
        }
    }
}
