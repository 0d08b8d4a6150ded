/*
 * Sends a buy message through DepotMessage on touch-down; on click, it sends only while joystick
 * input is enabled.
 */
using UnityEngine;
using TankUnity;

namespace TankUnity
{
    public class OnClickBuyButton : MonoBehaviour
    {
        void OnPress(bool isPressed)
        {
            if (isPressed)
            {
                DepotMessage.SendBuyMsg();
            }
        }
        void OnClick()
        {
            if (JoyStick.JSHub.sEnableJs)
            {
                DepotMessage.SendBuyMsg();
            }
        }
    }
}
