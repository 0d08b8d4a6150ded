/*
 * On click, sends game message 193 through DepotMessage with no payload.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickNotShowItemClose : MonoBehaviour
    {
        private void OnClick()
        {
            DepotMessage.SendGameMessage(193);
        }
    }
}
