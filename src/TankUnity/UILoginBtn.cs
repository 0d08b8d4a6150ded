/*
 * Drives a login-screen button. ResCheckUI calls SetGray and sets m_CanClick to lock or unlock it.
 * OnClick shows mLoginPanel and hides mMe, but only while m_CanClick is true. Start hides the
 * button whenever isLogoin is set.
 */
using UnityEngine;
using PROTO_LOGIN.PARA;
using PROTO_LOGIN.PARA.BACK;
/*****************************************************/
namespace TankUnity
{
    public class UILoginBtn : MonoBehaviour
    {
        public bool isLogoin;
        public UISprite m_ButtonSprite;

        public Transform mLoginPanel;
        public Transform mMe;
        public bool m_CanClick = true;
        public void SetGray(bool bGray)
        {
            // Without an assigned sprite the colour is left alone, although m_CanClick can still
            // be changed by callers.
            if (!m_ButtonSprite)
                return;
            if (bGray)
            {
                m_ButtonSprite.color = Color.gray;
            }
            else
            {
                m_ButtonSprite.color = Color.white;
            }
        }
        void Start()
        {
            // This platform check hides the button only when isLogoin is set, and the
            // unconditional check below does the same, so the outcome does not depend on any
            // platform flag.
            if (PlatformManager.ANDROID_360 || PlatformManager.ANDROID_UC || PlatformManager.ANDROID_OPPO
            || PlatformManager.ANDROID_DOWNJOY || PlatformManager.ANDROID_91 || PlatformManager.ANDROID_ANZHI
            || PlatformManager.ANDROID_DK || PlatformManager.ANDROID_HUAWEI || PlatformManager.ANDROID_LENOVO
            || PlatformManager.ANDROID_MI || PlatformManager.ANDROID_JIFENG || PlatformManager.ANDROID_3G
            || PlatformManager.ANDROID_APP_CHINA || PlatformManager.ANDROID_WDJ || PlatformManager.ANDROID_VIVO
            || PlatformManager.ANDROID_SOGOU  || PlatformManager.ANDROID_KUWO
            || PlatformManager.ANDROID_DUOWAN || PlatformManager.ANDROID_YOUKU || PlatformManager.ANDROID_PPS
            || PlatformManager.ANDROID_GUANGSU || PlatformManager.ANDROID_MIPAD || PlatformManager.ANDROID_AnTuoWuXian
            || PlatformManager.ANDROID_YaYaWan || PlatformManager.ANDROID_GuanWang3 || PlatformManager.ANDROID_GuanWang3_ShenHe
            || PlatformManager.ANDROID_JinLi2 || PlatformManager.ANDROID_4399 || PlatformManager.ANDROID_SY37 || PlatformManager.ANDROID_MeiZu
            || PlatformManager.ANDROID_MP || PlatformManager.ANDROID_JOLOPLAY || PlatformManager.ANDROID_ZhangYue
            || PlatformManager.ANDROID_MSCC || PlatformManager.ANDROID_360 || PlatformManager.ANDROID_NIUX || PlatformManager.ANDROID_BF || 
              PlatformManager.ANDROID_PAOJIAO || PlatformManager.ANDROID_YYB)
			{
                if (isLogoin)
                {
                    gameObject.SetActive(false);
                }
            }

            if (isLogoin)
            {
                gameObject.SetActive(false);
            }



        }

        //================================================================
        public void OnClick()
        {
            // A locked button ignores the click entirely. Both targets are optional and are
            // skipped when unassigned.
            if (m_CanClick)
            {
                if (mLoginPanel)
                {
                    mLoginPanel.gameObject.SetActive(true);
                }
                if (mMe)
                {
                    mMe.gameObject.SetActive(false);
                }
            }
        }
    }
}
