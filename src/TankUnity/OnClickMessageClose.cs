/*
 * On click, posts a MessageObject with type 1002 and command 180 to the game channel, with no
 * payload.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickMessageClose : MonoBehaviour
    {
        private void OnClick()
        {
            MessageObject msg = new MessageObject();
            msg.mType = 1002;
            msg.mCmd = 180;
            GameManager.SendMessage(SendType.Send_Game, msg);
        }
    }
}
