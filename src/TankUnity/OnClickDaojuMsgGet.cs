/*
 * On click, activates the shared award detail panel if it is hidden, then refreshes it with
 * mInfo's resource id.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickDaojuMsgGet : MonoBehaviour
    {
        public Info mInfo;
        private void OnClick()
        {
            if (!OnMessageDataUpdate.mIns.s_MsgAwardDetail.gameObject.activeSelf)
            {
                OnMessageDataUpdate.mIns.s_MsgAwardDetail.gameObject.SetActive(true);
            }
            OnMessageDataUpdate.mIns.s_MsgAwardDetail.Refresh(mInfo.sResid);
        }
    }
}
