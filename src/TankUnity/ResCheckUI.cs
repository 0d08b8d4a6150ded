/*
 * Holds the resource-check state for the login screen and gates the login buttons on it. Start
 * publishes this instance in the static s_UICheckManger, shows the loading UI while the check is
 * pending and calls Refresh. Refresh greys out and disables both login buttons until s_ResChecked
 * is true. The static flags and update tip are read by other code; OnReceiveServerList's refresh
 * timer, for example, waits on s_ResChecked.
 */
using System;
using System.Threading;
using UnityEngine;
/*****************************************************/
namespace TankUnity
{
    public class ResCheckUI : MonoBehaviour
    {
        public UILoginBtn m_LogoInButton;
        public OnLoginAction m_LogoInButton2;
        public UILabel m_CheckResText;
        public GameObject m_CheckResDialog;

        public static ResCheckUI s_UICheckManger;
        public string s_url;
        public static bool s_NeedForce = false;
        public static bool s_ResChecked = false;
        public static bool s_HasSHowUpdateTip = false;
        public static string s_updateTip;

        float m_updateTime;
        const float MAX_TIME = 0.5f;

        void Start()
        {
            s_UICheckManger = this;
            
            // The loading screen is shown only if it exists and the check has not finished yet.
            if(Loading_UI.s_LoadingUI && !s_ResChecked)
            {
                Loading_UI.s_LoadingUI.Show();
            }
            // Once the check is done the status text is hidden.
            if (s_ResChecked)
                SetCheckUrlText(false);
            Refresh();
        }
        void Update()
        {
            // In Unity the Android back key arrives as Escape, so pressing it exits through
            // PlatformManager.
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                PlatformManager.Exit();
            }
        }

        public void SetCheckUrlText(bool bshow)
        {
            if (m_CheckResText)
                m_CheckResText.gameObject.SetActive(bshow);
        }


        public void ShowDialog()
        {
            // 手柄版本显示场景里的更新对话框（m_CheckResDialog，手柄面板 ResPanel），否则由平台显示
            if (JoyStick.JSHub.sEnableJs && m_CheckResDialog)
            {
                m_CheckResDialog.SetActive(true);
                return;
            }
            // The force flag is passed to the platform as the string '1' or '0'.
            PlatformManager.OpenUpdateUrl(ResCheckUI.s_updateTip, ResCheckUI.s_NeedForce ? "1" : "0");
        }
        public void OpenUrl()
        {
            Application.OpenURL(s_url);
            try
            {
                // Blocks the main thread for half a second after opening the address, then quits.
                // Any exception from the sleep is swallowed so the quit still happens.
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception) { }
            Application.Quit();
        }
        public void Refresh()
        {
            // Both buttons always get the same state. Either may be unassigned and is then
            // skipped.
            if (s_ResChecked)
            {
                if (m_LogoInButton)
                {
                    m_LogoInButton.SetGray(false);
                    m_LogoInButton.m_CanClick = true;
                }
                if (m_LogoInButton2)
                {
                    m_LogoInButton2.SetGray(false);
                    m_LogoInButton2.m_CanClick = true;
                }
            }
            else
            {
                if (m_LogoInButton)
                {
                    m_LogoInButton.SetGray(true);
                    m_LogoInButton.m_CanClick = false;
                }
                if (m_LogoInButton2)
                {
                    m_LogoInButton2.SetGray(true);
                    m_LogoInButton2.m_CanClick = false;
                }
            }
        }
    }

}
