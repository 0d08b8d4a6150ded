/*
 * Closes the shared sell panel on press-down. When the pad flag is set, a click routes through the
 * same press handler.
 */
using UnityEngine;


namespace TankUnity
{
    public class OnClickSailClose : MonoBehaviour
    {
        void OnPress(bool isPressed)
        {
            if (isPressed)
            {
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
