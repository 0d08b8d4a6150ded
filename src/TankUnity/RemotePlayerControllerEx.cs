using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// The player's own tank in the kill-and-watch modes, driven by the server like the other
    /// tanks; it carries the countdown and kill sounds the own tank has in other modes.
    /// </summary>
    public class RemotePlayerControllerEx : RemotePlayerController
    {
        /// <summary>
        /// False from the tank's creation until the start countdown has played.
        /// </summary>
        public static bool isCountDownOver = false;
        private static RemotePlayerControllerEx sMainPlayerControllerEx = null;

        protected AudioSource mCountDownAudio = null;

        public static RemotePlayerControllerEx GetMainPlayerControllerEx()
        {
            return sMainPlayerControllerEx;
        }

        void Awake()
        {
            sMainPlayerControllerEx = this;
        }

        void OnDestroy()
        {
            if (sMainPlayerControllerEx == this)
            {
                sMainPlayerControllerEx = null;
            }
        }

        public override void InitArenaSound()
        {
            base.InitArenaSound();
            mCountDownAudio = gameObject.AddComponent<AudioSource>();
            mCountDownAudio.clip = ResourceManager.LoadResource<AudioClip>("Audio/countdown");
            mCountDownAudio.minDistance = 10;
            mCountDownAudio.volume = MusicSetting.mGameMusicVolume * 0.8f;
            mCountDownAudio.Stop();

            mKillAudio = gameObject.AddComponent<AudioSource>();
            mKillAudio.clip = ResourceManager.LoadResource<AudioClip>("Audio/killAudio");
            mKillAudio.minDistance = 10;
            mKillAudio.volume = MusicSetting.mGameMusicVolume;
            mKillAudio.Stop();
        }

        public AudioSource GetCountDownAudio()
        {
            return mCountDownAudio;
        }
    }
}
