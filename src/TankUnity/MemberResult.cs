/*
 * Fills one recruit result card from a member's data: the icon, name, quality and career go to the
 * card, and the description goes to a label.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 旧成员界面的招募结果：招到的一个成员（OnMemberUpdate 收到招募结果后显示）。
    /// </summary>
    public class MemberResult : MonoBehaviour
    {
        public TenResultMember m_Member;            //成员卡片：头像、名字、品质、职业
        public UILabel m_Des;                       //成员介绍

        public void Refresh(TankMemberData data)
        {
            m_Member.Init(data.m_Icon, data.m_Name, data.m_Quality, data.m_Career);
            m_Des.text = data.m_Des;
        }
    }
}
