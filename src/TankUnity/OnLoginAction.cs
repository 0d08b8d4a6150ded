using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 进入游戏: the login scene's quick login through the channel SDK (PlatformManager.LogInQuick).
    /// The SDK's answer logs in to the room server on the depot link, so the tap opens the chosen
    /// server's link and LoginManager signs in once that server is ready. Like UILoginBtn it stays
    /// grey and blocked until the resource check has passed.
    /// </summary>
    public class OnLoginAction : MonoBehaviour
    {
        public UISprite m_ButtonSprite;
        public bool m_CanClick = true;

        /// <summary>
        /// Greying only changes the colour; m_CanClick blocks the button.
        /// </summary>
        public void SetGray(bool bGray)
        {
            if (!m_ButtonSprite)
            {
                return;
            }
            m_ButtonSprite.color = bGray ? Color.gray : Color.white;
        }

        void OnClick()
        {
            if (m_CanClick)
            {
                LoginManager.sAccountLogin = false;
                LoginManager.ProcessLoginRoomServer();
            }
        }
    }
}
