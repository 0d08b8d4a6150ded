/*
 * Sends the sell request and closes the shared sell panel as soon as the button goes down. In pad
 * mode a click drives the same press path.
 */
using UnityEngine;


namespace TankUnity
{
    public class OnClickSailButton : MonoBehaviour
    {
        void OnPress(bool isPressed)
        {
            if (isPressed)
            {
                DepotMessage.SendSailMsg();
                PackageSailPanel.s_SailPanel.gameObject.SetActive(false);
            }
        }

        void OnClick()
        {
            if (JoyStick.JSHub.sEnableJs)
            {
                OnPress(true);
            }
        }
    }
}
