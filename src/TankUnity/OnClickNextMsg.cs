/*
 * On click, sends game message 185 through DepotMessage with this component's msgId.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickNextMsg : MonoBehaviour
    {
        public string msgId;
        private void OnClick()
        {
            DepotMessage.SendGameMessage(185, msgId);
        }
    }
}
