/*
 * Sends a member selection toggle for the member shown in the detail view.
 */
using UnityEngine;
using PROTO_MEMBER;

namespace TankUnity
{
    /// <summary>
    /// 旧成员界面详情（MemberDetail）的佩戴（wear）与卸下（UnWear）按钮：详情中的成员上阵或下阵
    /// （TCM_MEMBER_SELECT，同拖动上阵、下阵；按钮由服务器的 TSM_MEMBER_SELECT_UPDATE 刷新）。
    /// 两个按钮只显示一个：不在阵上的成员显示佩戴，在阵上的显示卸下。
    /// </summary>
    public class OnClickMemberWear : MonoBehaviour
    {
        void OnClick()
        {
            TankMemberData lData = OnMemberUpdate.s_MemberUpdateManager.m_MemberDetail.m_Data;
            // No member in the detail view means no request.
            if (lData == null)
            {
                return;
            }
            TCM_MEMBER_SELECT info = new TCM_MEMBER_SELECT();
            info.Id = lData.m_ItemID;
            // Flips the current state: a member not on the team is asked to go on, and one on it
            // is asked to come off.
            info.Select = !lData.m_Select;
            MessageObject msg = new MessageObject();
            msg.mCmd = (int)MSG.MSG_COMPONENT.MSG_COMPONENT_ACTION;
            msg.mType = (int)MSG.TCM_Depot.TCM_Depot_MEMBER_SELECT;
            msg.mObj = info;
            GameManager.SendMessage(SendType.Send_Depot, msg);
        }
    }
}
