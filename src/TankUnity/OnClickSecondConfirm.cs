/*
 * Click handlers for popup and reward buttons. The confirm handler packs its mtype, mid and
 * optional mobj into a MessageObject, sends it through GameManager, then hides its parent; the
 * cancel handler only hides the parent. The three other handlers each post one CommandId through
 * DepotMessage.
 */
using JoyStick;
using UnityEngine;
namespace TankUnity
{
    public class OnClickSecondConfirmConfirm : MonoBehaviour
    {
        public int mid;
        public int mtype;
        public object mobj;
        private void OnClick()
        {
            MessageObject info = new MessageObject();
            info.mType = mtype;
            info.mCmd = mid;
            // When mobj is null, info.mObj keeps whatever default MessageObject gives it.
            if (mobj != null)
            {
                info.mObj = mobj;
            }

            GameManager.SendMessage(SendType.Send_Depot, info);
            // The button sits inside the popup, so hiding the parent closes the whole dialog once
            // the message has gone out.
            transform.parent.gameObject.SetActive(false);
        }

    }
    public class OnClickSecondConfrimCancle : MonoBehaviour
    {
        private void OnClick()
        {
            transform.parent.gameObject.SetActive(false); ;
        }
    }

    public class OnClickAwardeClose : MonoBehaviour
    {
        private void OnClick()
        {
            DepotMessage.SendGameMessage((int)CommandId.TaskComplete);
        }
    }

    public class OnClickGetButton : MonoBehaviour
    {
        private void OnClick()
        {
            DepotMessage.SendGameMessage((int)CommandId.TaskGet);
        }
    }

    public class OnClickSeqLoginClose : MonoBehaviour
    {
        private void OnClick()
        {
            DepotMessage.SendGameMessage((int)CommandId.NewActivity);
        }
    }
}
