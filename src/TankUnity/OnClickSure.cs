/*
 * The confirm click closes the dialog, then builds TCM_MEMBER_LEVELUP and sends it to the depot as
 * MEMBER_GRADE_UP. Id0 is the member being upgraded, and Id1 holds the item id of every selected
 * member under the list.
 */
using UnityEngine;
using PROTO_MEMBER;

namespace TankUnity
{
    /// <summary>
    /// 旧成员升级界面（MemberLevelUp）的升级确认框的确定按钮：被升级的成员吞噬选中的成员
    /// （TCM_MEMBER_LEVELUP，结果由服务器的成员消息刷新），确认框关闭。
    /// </summary>
    public class OnClickSure : MonoBehaviour
    {
        public GameObject m_Panel;                  //确认框

        void OnClick()
        {
            m_Panel.SetActive(false);
            MemberLevelUp lLevelUp = OnMemberUpdate.s_MemberUpdateManager.m_MemberLevelUp;
            TCM_MEMBER_LEVELUP sSend = new TCM_MEMBER_LEVELUP();
            sSend.Id0 = lLevelUp.m_Member.GetData().m_ItemID;
            // Selection is read from the TankUpdateMember components under m_List at click time,
            // so only rows marked selected at that moment are listed; with none selected, Id1 is
            // sent empty.
            TankUpdateMember[] members = lLevelUp.m_List.GetComponentsInChildren<TankUpdateMember>();
            for (int i = 0; i < members.Length; i++)
            {
                if (members[i].GetSelected())
                {
                    sSend.Id1.Add(members[i].GetData().m_ItemID);
                }
            }
            MessageObject msg = new MessageObject();
            msg.mCmd = (int)DepotCmd.MEMBER_GRADE_UP;
            msg.mType = (int)MessageType.TYPE_MEMBER;
            msg.mObj = sSend;
            GameManager.SendMessage(SendType.Send_Depot, msg);
        }
    }
}
