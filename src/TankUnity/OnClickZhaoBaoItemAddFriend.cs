/*
 * Sends this entry's NameInfo as game message 266 through one input path per mode: the OnClick
 * click without a joystick, and OnClickButton with a joystick.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickZhaoBaoItemAddFriend : MonoBehaviour
    {
        public NameInfo mInfo;

        void OnClick()
        {
            if (JoyStick.JSHub.sEnableJs)
            {
                return;
            }
            DepotMessage.SendGameMessage(266, mInfo);
        }

        public void OnClickButton()
        {
            if (JoyStick.JSHub.sEnableJs)
            {
                DepotMessage.SendGameMessage(266, mInfo);
            }
        }
    }
}
