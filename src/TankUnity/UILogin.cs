/*
 * Prefills the account panel from saved config. On click it stores the entered account and
 * password for the login flow, saves the remember-password choice and starts the flow through
 * LoginManager.
 */
using UnityEngine;

namespace TankUnity.Login
{
    /// <summary>
    /// 账号登录面板（UILoginBtn 打开）的登录按钮：账号、密码交给平台登录（PlatformManager.LogIn），
    /// 平台回复后 PlatformManager 用平台的凭证登录车库服务器，所以先打开所选服务器的车库连接，
    /// 车库服务器就绪时 LoginManager 再交给平台登录。
    /// 账号在登录成功后记下（PlatformManager），勾选保存密码时密码也记下，下次打开面板时填好。
    /// </summary>
    public class UILogin : MonoBehaviour
    {
        public UIInput m_UserName;
        public UIInput m_Password;
        public UICheckbox m_SavePassword;

        void Start()
        {
            if (m_UserName)
            {
                m_UserName.text = GlobalConfig.GetConfigString(GlobalConfig.Key_Last_Login_Name);
            }
            // The password is filled in only when the saved flag is exactly 1.
            bool lSave = GlobalConfig.GetConfigInt(GlobalConfig.Key_Save_Password) == 1;
            if (m_SavePassword)
            {
                m_SavePassword.isChecked = lSave;
            }
            if (m_Password && lSave)
            {
                m_Password.text = GlobalConfig.GetConfigString(GlobalConfig.Key_Last_Login_Password);
            }
        }

        void OnClick()
        {
            // The account name is trimmed, but the password is taken exactly as typed.
            GlobalNetDataHolder.sUsername = m_UserName ? m_UserName.text.Trim() : string.Empty;
            GlobalNetDataHolder.sPassword = m_Password ? m_Password.text : string.Empty;
            // With no checkbox assigned, the password is remembered. Unchecking the box saves an
            // empty string, which wipes a stored password rather than keeping it.
            bool lSave = m_SavePassword == null || m_SavePassword.isChecked;
            GlobalConfig.SetConfig(GlobalConfig.Key_Save_Password, lSave ? 1 : 0);
            GlobalConfig.SetConfig(GlobalConfig.Key_Last_Login_Password, lSave ? GlobalNetDataHolder.sPassword : string.Empty);
            LoginManager.sAccountLogin = true;
            LoginManager.ProcessLoginRoomServer();
        }
    }
}
