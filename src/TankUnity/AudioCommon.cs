/*
 * Plays interface sounds through two AudioSources that are created on first use and kept across
 * scene loads. One plays one-shot effects and the other loops the new-mail tone. The static flags
 * and volumes are read at play time, so changing them only affects later sounds. Background music
 * is set separately on the main camera's own AudioSource.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 界面音效与背景音乐的开关、音量。背景音乐在主摄像机的 AudioSource 上（ChangBackGroundAudio），
    /// 界面音效由一个不随场景销毁的 AudioSource 播放；新邮件提示音循环播放，直到没有未读邮件。
    /// </summary>
    public static class AudioCommon
    {
        public static bool mGameAudioEffect = true;     //游戏音效开关
        public static bool mGameAudioReal = true;       //真实音效开关
        public static float mGameMusicVolume = 0.5f;    //游戏音效音量
        public static float mGameRealVolume = 0.5f;     //真实音效音量

        private static AudioSource sEffectSource = null;
        private static AudioSource sMessageSource = null;

        private static AudioSource CreateSource(string Name)
        {
            GameObject Obj = new GameObject(Name);
            // Kept across scene loads, so each source is created once for the whole game.
            Object.DontDestroyOnLoad(Obj);
            return Obj.AddComponent<AudioSource>();
        }

        private static void PlayEffect(string Path)
        {
            // With effects switched off, or when the clip fails to load, the call does nothing and
            // creates no source.
            if (!mGameAudioEffect)
            {
                return;
            }
            AudioClip Clip = ResourceManager.LoadResource<AudioClip>(Path);
            if (Clip == null)
            {
                return;
            }
            if (sEffectSource == null)
            {
                sEffectSource = CreateSource("AudioCommon");
            }
            sEffectSource.PlayOneShot(Clip, mGameMusicVolume);
        }

        /// <summary>
        /// 背景音乐：关闭时静音，打开时用给定音量。
        /// </summary>
        public static void SetBgAudio(bool bOpen, float Volume)
        {
            // Only the current main camera's source changes, and turning music off sets its volume
            // to 0 instead of stopping it. Without a main camera or an AudioSource, nothing
            // happens.
            Camera Cam = Camera.main;
            if (Cam == null)
            {
                return;
            }
            AudioSource Source = Cam.gameObject.GetComponent<AudioSource>();
            if (Source != null)
            {
                Source.volume = bOpen ? Volume : 0.0f;
            }
        }

        public static void PlayGetReward()
        {
            PlayEffect("Audio/getReward");
        }

        public static void PlayToolsDrag()
        {
            PlayEffect("Audio/gettools");
        }

        public static void PlayStrengthen()
        {
            PlayEffect("Audio/strengthen");
        }

        public static void PlayPaint()
        {
            PlayEffect("Audio/paint");
        }

        /// <summary>
        /// 车长的声音，按性别（0 男 1 女）。
        /// </summary>
        public static void PlayMember(int Sex)
        {
            // Any value other than 1 plays the male voice.
            PlayEffect(Sex == 1 ? "Audio/member_female" : "Audio/member_male");
        }

        /// <summary>
        /// true：有未读邮件，循环播放提示音；false：停止。
        /// </summary>
        public static void PlayMessage(bool bPlay)
        {
            // Switching effects off also stops a tone that is already looping.
            if (!bPlay || !mGameAudioEffect)
            {
                if (sMessageSource != null)
                {
                    sMessageSource.Stop();
                }
                return;
            }
            if (sMessageSource == null)
            {
                sMessageSource = CreateSource("AudioCommon_Message");
                sMessageSource.loop = true;
            }
            // The clip and volume are set only when the tone starts. Calling again while it plays
            // keeps it going without a restart, and a volume change takes effect at the next
            // start.
            if (!sMessageSource.isPlaying)
            {
                sMessageSource.clip = ResourceManager.LoadResource<AudioClip>("Audio/message");
                sMessageSource.volume = mGameMusicVolume;
                sMessageSource.Play();
            }
        }
    }
}
