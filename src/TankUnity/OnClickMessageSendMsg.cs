/*
 * On click, posts type 1002, command 181 to the game channel, with the inspector-set type as the
 * payload.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickMessageSendMsg : MonoBehaviour
    {
        public int type;

        void OnClick()
        {
            MessageObject msg = new MessageObject();
            msg.mType = 1002;
            msg.mCmd = 181;
            msg.mObj = type;
            GameManager.SendMessage(SendType.Send_Game, msg);
        }
    }
}
