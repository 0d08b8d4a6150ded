/*
 * The confirm click always hides the select panel first. If a member was remembered, it is then
 * marked selected and the reference is cleared, so a repeated click only hides the panel.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 旧成员升级界面里“吞噬已出战成员”确认面板的确定按钮：点中的成员（TankUpdateMember 点击时
    /// 记下）选为被吞噬的成员，面板关闭。
    /// </summary>
    public class OnClickSelect : MonoBehaviour
    {
        public TankUpdateMember m_Member;

        void OnClick()
        {
            OnMemberUpdate.s_MemberUpdateManager.m_MemberLevelUp.m_SelectPanel.SetActive(false);
            if (m_Member != null)
            {
                m_Member.SetSelect(true);
                m_Member = null;
            }
        }
    }
}
