/*
 * Shows up to ten recruit results. It looks each id up in the member list and fills one card per
 * id, in order, and hides the remaining cards.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 旧成员界面的十连招募结果：每个招到的成员一张卡片，多出的卡片隐藏。
    /// 成员数据取自成员列表（招到的成员先由 TSM_MEMBER_ADD 加进列表）。
    /// </summary>
    public class MemberResultTen : MonoBehaviour
    {
        public TenResultMember[] m_Members = new TenResultMember[10];

        public void Init(List<string> ids)
        {
            MemberContainer list = OnMemberUpdate.s_MemberUpdateManager.m_Members;
            for (int i = 0; i < m_Members.Length; i++)
            {
                // Slots past the id count, and ids that GetData returns null for, hide their card;
                // for example, 7 ids hide slots 7 to 9, and ids beyond ten are ignored.
                TankMemberData data = i < ids.Count ? list.GetData(ids[i]) : null;
                m_Members[i].gameObject.SetActive(data != null);
                if (data != null)
                {
                    m_Members[i].Init(data.m_Icon, data.m_Name, data.m_Quality, data.m_Career);
                }
            }
        }
    }
}
