/*
 * Drives the member level-up panel. On enable it takes the member shown in OnMemberUpdate's detail
 * view, rebuilds the list of other members from pooled items, and greys out quality boxes that
 * have no candidates. The money and experience labels are recomputed by scanning the selected
 * items in the list on every call, so no totals are cached. RefreshLevel and UpdateSkill only act
 * when their id matches the member the panel opened with.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 旧成员界面（OnMemberUpdate）的升级面板：左边是详情里显示的成员，右边列出可以吞噬的其他成员
    /// （TankUpdateMember），点选或按品质全选；选中成员的铜钱合计与可得经验随选择刷新。
    /// 面板打开时取详情里的成员。
    /// </summary>
    public class MemberLevelUp : MonoBehaviour
    {
        public GameObject m_SelectPanel;                //吞噬已出战成员前的确认面板
        public OnClickSelect m_ClickSelect;             //确认面板的确定按钮
        public TankMember m_Member;                     //被升级的成员
        public UIExpBar m_ExpBar;                       //当前经验与吞噬可得的经验
        public UILabel m_Money;                         //吞噬要花的铜钱
        public UITable m_List;                          //可吞噬的成员
        public MemberCheckBox[] m_Qualitys = new MemberCheckBox[4];     //按品质全选：白、绿、蓝、紫

        /// <summary>
        /// Stays null when the panel opened with no detail member, which turns RefreshLevel and
        /// UpdateSkill into no-ops.
        /// </summary>
        private TankMemberData m_Data;

        void OnEnable()
        {
            OnMemberUpdate update = OnMemberUpdate.s_MemberUpdateManager;
            m_Data = update != null ? update.m_MemberDetail.m_Data : null;
            // With no manager or no detail member, the panel is left exactly as it was last built.
            if (m_Data == null)
            {
                return;
            }
            m_SelectPanel.SetActive(false);
            m_Member.Init(m_Data);
            InitUpdateMembers();
            UpdateQulitys();
        }

        /// <summary>
        /// 按成员列表重建可吞噬的成员（被升级的成员自己除外），都不选中。
        /// </summary>
        public void InitUpdateMembers()
        {
            GameObjectPool pool = PoolManager.Instance().GetPool(PoolIndex.TankUpdateItem);
            // Old items go back to the pool before the rebuild, so reopening the panel does not
            // stack a second copy of the list.
            TankUpdateMember[] olds = m_List.GetComponentsInChildren<TankUpdateMember>();
            for (int i = 0; i < olds.Length; i++)
            {
                pool.Put(olds[i].gameObject);
            }
            // Requires OnEnable to have set m_Data and the manager to exist; neither is checked
            // here.
            TankMember[] items = OnMemberUpdate.s_MemberUpdateManager.m_Members.m_Items;
            for (int i = 0; items != null && i < items.Length; i++)
            {
                TankMemberData data = items[i].GetData();
                // Skips empty slots, hidden cards and the member being levelled, which is matched
                // by m_ItemID.
                if (data == null || !items[i].gameObject.activeInHierarchy || data.m_ItemID == m_Data.m_ItemID)
                {
                    continue;
                }
                GameObject obj = pool.Pop("ui/Member_UI/UpdateMemberItem");
                obj.transform.parent = m_List.transform;
                obj.transform.localScale = Vector3.one;
                obj.name = items[i].gameObject.name;
                obj.GetComponent<TankUpdateMember>().Init(data);
            }
            // Asks the UITable to lay out the new children, then recomputes the totals, which
            // start at zero because nothing is selected yet.
            m_List.repositionNow = true;
            RefreshMoney();
            RefreshExpBar();
            //手柄版本：列表重建后交给手柄面板（JoyStick.Function.MemberLevelUpPanel）
            if (JoyStick.JSHub.sEnableJs)
            {
                GetComponent<JoyStick.Function.MemberLevelUpPanel>().SetLevelUpMember();
            }
        }

        /// <summary>
        /// 没有这种品质的成员时，品质全选框不能点（灰），也不勾选。
        /// </summary>
        public void UpdateQulitys()
        {
            TankUpdateMember[] members = m_List.GetComponentsInChildren<TankUpdateMember>();
            for (int i = 0; i < m_Qualitys.Length; i++)
            {
                MemberCheckBox box = m_Qualitys[i];
                bool has = false;
                // Stops at the first member of this quality; if there is none, has stays false and
                // the box is disabled and shown grey.
                for (int j = 0; j < members.Length && !has; j++)
                {
                    has = members[j].GetData().m_Quality == box.m_Quality;
                }
                box.m_Col.enabled = has;
                box.m_DisSprite.gameObject.SetActive(!has);
                // A box left checked for a quality that is gone is unchecked while IsActive is
                // false, and IsActive is then set back to true.
                if (!has && box.m_Box.isChecked)
                {
                    box.IsActive = false;
                    box.m_Box.isChecked = false;
                    box.IsActive = true;
                }
            }
        }

        /// <summary>
        /// 品质全选框：选中或取消这种品质的全部成员，已出战的不算在内。
        /// </summary>
        public void UpdateQualitySelect(uint Quality, bool bChecked)
        {
            TankUpdateMember[] members = m_List.GetComponentsInChildren<TankUpdateMember>();
            for (int i = 0; i < members.Length; i++)
            {
                TankMemberData data = members[i].GetData();
                // Only members whose state differs from bChecked are touched, and members with
                // m_Select set are never changed, so checking a box leaves them unselected.
                if (data.m_Quality == Quality && !data.m_Select && members[i].GetSelected() != bChecked)
                {
                    members[i].SetSelect(bChecked);
                }
            }
        }

        //选中成员的铜钱合计
        public void RefreshMoney()
        {
            // For example, two selected members costing 100 and 250 show 350.
            m_Money.text = SumSelected(true) + string.Empty;
        }

        //当前经验加上选中成员可得的经验
        public void RefreshExpBar()
        {
            // With m_CurExp 30 and selected members worth 50 and 20, the bar gets 30, 70 and
            // m_MaxExp.
            m_ExpBar.Init(m_Data.m_CurExp, SumSelected(false), m_Data.m_MaxExp);
        }

        //选中成员的铜钱（Money）或经验的合计
        private uint SumSelected(bool Money)
        {
            uint sum = 0;
            TankUpdateMember[] members = m_List.GetComponentsInChildren<TankUpdateMember>();
            for (int i = 0; i < members.Length; i++)
            {
                if (members[i].GetSelected())
                {
                    sum += Money ? members[i].GetData().m_CastMoney : members[i].GetData().m_CastExp;
                }
            }
            return sum;
        }

        /// <summary>
        /// 被升级的成员升了级或加了经验（成员列表里的数据已更新）。
        /// </summary>
        public void RefreshLevel(string id)
        {
            // Compared by id because the panel keeps the data object it opened with; updates for
            // other members are ignored.
            if (m_Data != null && m_Data.m_ItemID == id)
            {
                m_Member.Refresh();
                RefreshMoney();
                RefreshExpBar();
            }
        }

        public void UpdateSkill(string id)
        {
            if (m_Data != null && m_Data.m_ItemID == id)
            {
                m_Member.RefreshSkill();
            }
        }
    }
}
