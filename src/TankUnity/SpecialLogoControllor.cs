/*
 * Shows a splash logo on the first scene load and then reveals the UI. Start initialises the
 * GameManager and publishes this instance in the static Controllor. While the static first flag is
 * set, it also loads the logo texture and turns on the logo object and camera, with a white
 * background and a different inset for some platform flags. Update counts time until ShowTime
 * elapses, then clears first, hides this object and enables UI; StopLogo can end the logo earlier
 * on some platforms. Because first is static, later loads skip the logo setup in Start.
 */
using UnityEngine;
using System.Collections;
/*****************************************************/
namespace TankUnity
{
    public class SpecialLogoControllor : MonoBehaviour
    {
        /// <summary>
        /// Static, so it keeps its value across scene loads. Once cleared, Start, Update and
        /// StopLogo no longer touch the logo or the UI.
        /// </summary>
        public static bool first = true;
        private float ShowTime = 3;
        private float CurTime;
        public GUITexture Logo;
        public Camera LogoCamera;
        public GameObject UI;


        public static SpecialLogoControllor Controllor;
        int count = 0;
        void Start()
        {
            GameManager.Instance();
            Controllor = this;
            if (first)
            {
                Texture T = ResourceManager.LoadResource<Texture>("textures/Logo");

                // On this platform the logo texture is dropped and a full-screen white logo layer
                // hides the UI. StopLogo and Update's timeout both hide this object and turn UI
                // back on for this platform.
                if (PlatformManager.ANDROID_DUOWAN)
                {
                    T = null;
                    LoadingScene();
                    return;
                }
                if (T != null)
                {
                    Logo.texture = T;
                    Logo.gameObject.SetActive(true);
                    LogoCamera.gameObject.SetActive(true);
                   
                    if (PlatformManager.ANDROID_DOWNJOY)
                    {
                        LogoCamera.backgroundColor = new Color(1, 1, 1);
                        // Centres the texture at its native size, so a 512x256 texture gets an
                        // inset of (-256, -128, 512, 256).
                        Logo.pixelInset = new Rect(-Logo.texture.width / 2, -Logo.texture.height / 2, Logo.texture.width, Logo.texture.height);
                    }

                    if (PlatformManager.ANDROID_ANZHI || PlatformManager.ANDROID_DK || PlatformManager.ANDROID_APP_CHINA
                        || PlatformManager.ANDROID_3G || PlatformManager.ANDROID_4399 || PlatformManager.ANDROID_ZhangYue || PlatformManager.ANDROID_SOGOU
                        || PlatformManager.ANDROID_BF || PlatformManager.ANDROID_JOLOPLAY )
                    {
                        LogoCamera.backgroundColor = new Color(1, 1, 1);
                        // For these flags the inset covers the whole screen, centred on the
                        // origin. A 1280x720 screen gives (-640, -360, 1280, 720).
                        Logo.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
                    }

                }
            }
        }
        void LoadingScene()
        {
            Logo.gameObject.SetActive(true);
            LogoCamera.gameObject.SetActive(true);
            LogoCamera.backgroundColor = new Color(1, 1, 1);
            Logo.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
            UI.SetActive(false);
        }
        void OnDestroy()
        {
            Controllor = null;
        }
        /// <summary>
        /// 用于多盟中的logo插屏
        /// </summary>
        public void StopLogo()
        {
            if (first)
            {
                // Acts only while the timer is running, that is after the first Update tick and
                // before the timeout.
                if (CurTime > 0 && CurTime < ShowTime)
                {
                    if (PlatformManager.ANDROID_DOWNJOY)
                    {
                        gameObject.SetActive(false);
                        UI.SetActive(true);
                    }
                    else if (PlatformManager.ANDROID_ANZHI || PlatformManager.ANDROID_DK || PlatformManager.ANDROID_DUOWAN
                        || PlatformManager.ANDROID_4399 || PlatformManager.ANDROID_ZhangYue)
                    {
                        gameObject.SetActive(false);
                        if (PlatformManager.ANDROID_DUOWAN)
                            UI.SetActive(true);
                    }
                    // Cleared whichever branch ran above, so Update's timeout no longer hides this
                    // object or enables UI afterwards.
                    first = false;
                }
            }
        }
        IEnumerator StartSetUI()
        {
            yield return new WaitForSeconds(0.01f);
            UI.SetActive(true);
            gameObject.SetActive(false);
        }
        private void Update()
        {
            if (first)
            {
                // Accumulates frame time. With ShowTime at 3, the logo hides on the first frame at
                // or after 3 seconds.
                CurTime += Time.deltaTime;
                if (CurTime >= ShowTime)
                {
                    first = false;
                    gameObject.SetActive(false);
                    UI.SetActive(true);
                }
            }
        }
    }

}
