/*
 * Hides the package buy panel on touch-down; on click, it hides it only while joystick input is
 * enabled, as the buy button does.
 */
using UnityEngine;
using TankUnity;

namespace TankUnity
{
    public class OnClickBuyClose : MonoBehaviour
    {
        void OnPress(bool isPressed)
        {
            if (isPressed)
            {
                PackageBuyPanel.s_BuyPanel.gameObject.SetActive(false);
            }
        }
        void OnClick()
        {
            if (JoyStick.JSHub.sEnableJs)
            {
                PackageBuyPanel.s_BuyPanel.gameObject.SetActive(false);
            }
        }
    }
}
