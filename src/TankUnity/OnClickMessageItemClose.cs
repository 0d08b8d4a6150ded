/*
 * On click, finds OnClickMessageItem on the parent and sends command 183 with its message. Without
 * that component, nothing is sent.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickMessageItemClose : MonoBehaviour
    {

        private void OnClick()
        {
            OnClickMessageItem item = transform.parent.GetComponent<OnClickMessageItem>();
            if (item)
            {
                DepotMessage.SendGameMessage(183, item.offmsg);
            }
        }
    }
}
