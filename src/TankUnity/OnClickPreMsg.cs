/*
 * On click, sends game message 184 through DepotMessage with this component's msgId.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickPreMsg : MonoBehaviour
    {
        public string msgId;
        private void OnClick()
        {
            DepotMessage.SendGameMessage(184,msgId);
        }
    }
}
