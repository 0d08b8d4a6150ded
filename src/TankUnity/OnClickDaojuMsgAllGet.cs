/*
 * Sends game message 190 through DepotMessage on click, with no payload.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickDaojuMsgAllGet : MonoBehaviour
    {
        //收取全部邮件物品
        private void OnClick()
        {
            DepotMessage.SendGameMessage(190);
        }
    }
}
