/*
 * Sends the team match cancel request and switches the match tip to its cancelling state.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 组队匹配提示（PiPeiTip）的撤销按钮（只有队长看得到）：请求撤销匹配（64:14），提示显示撤销中，
    /// 服务器确认（64:11）后提示关闭。
    /// </summary>
    public class OnClickCancelPP : MonoBehaviour
    {
        void OnClick()
        {
            // Without the team panel, no request is sent at all.
            if (TeamUIPanel.s_TeamUIPanel == null)
            {
                return;
            }
            MessageObject _MsgObj = new MessageObject();
            _MsgObj.mType = 64;
            _MsgObj.mCmd = 14;
            // The cancel request has no body.
            _MsgObj.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, _MsgObj);
            TeamUIPanel.s_TeamUIPanel.m_PiPeiTip.Init(0, 2);
        }
    }
}
