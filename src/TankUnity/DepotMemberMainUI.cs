/*
 * Fills the four lineup slots of the depot's member panel from the pooled member list. Show runs
 * on every enable. It first empties DataManager.CurUseMember. It then fills the slot chosen by
 * type for each member flagged Select whose standard data is found, recording it in sTempMarks,
 * and resets every unmarked slot to its empty look. Slot 0 keeps a fixed background and never
 * writes CurUseMember; slot n (1 to 3) writes CurUseMember[n-1]. Clicking the panel opens
 * MembersMainUI and hides MainUI.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    public class DepotMemberMainUI : MonoBehaviour
    {
        /// <summary>
        /// Indexed by member type 0 to 3 as returned by MembersEnum.GetTypeBySIdType; sTempMarks
        /// runs in parallel and records which slots this Show filled.
        /// </summary>
        public UnitGridUI[] mGridUIs = new UnitGridUI[4];
        private bool[] sTempMarks = new bool[4];
        public bool isOpen = false;
        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so it is null whenever no panel is alive.
        /// </summary>
        public static DepotMemberMainUI mMain;
        void Awake() {
            mMain = this;
        }

        public void Show()
        {
            // Emptied before refilling so a member taken out of the lineup leaves no stale entry;
            // UpdateMemberUI writes the new ones.
            for (int i = 0; i < DataManager.CurUseMember.Length; i++)
            {
                DataManager.CurUseMember[i] = null;
            }
            gameObject.SetActive(true);
            MembersDataPool sDataPool = MembersDataPool.Pool();
            List<PROTO_MEMBER.TCltMemberInfo> sInfos = sDataPool.sMemberItems;
            // With no list, Show returns after clearing CurUseMember, so the slots keep whatever
            // they showed before.
            if (sInfos == null)
            {
                return;
            }
            ClearTempMark();
            int sCount = sInfos.Count;
            int m = 0;
            MemberData sData = null;
            for (m = 0; m < sCount; m++)
            {
                // 检查是否上阵
                if (!sInfos[m].Select)
                {
                    continue;
                }
                // StdID is turned into a string key by concatenation with string.Empty.
                sData = sDataPool.GetData(sInfos[m].StdID + string.Empty);
                if (sData == null)
                {
                    continue;
                }
                UpdateMemberUI(sInfos[m], sData);
            }
            // 清空没有使用过
            for (m = 0; m < 4; m++)
            {
                // Slots that no selected member reached are reset. If two selected members share a
                // type, the later one in the list ends up in the slot.
                if (!sTempMarks[m])
                {
                    ClearMemberUI(m);
                }
            }
        }

        void ClearTempMark()
        {
            for (int i = sTempMarks.Length, m = 0; m < i; m++)
            {
                sTempMarks[m] = false;
            }
        }

        /// <summary>
        /// sType is the slot index. The empty look uses background icon_4 for slot 0 and icon_0 for
        /// the others.
        /// </summary>
        void ClearMemberUI(int sType)
        {
            mGridUIs[sType].mIcon.gameObject.SetActive(true);
            mGridUIs[sType].mIcon.spriteName = "icon_member_0";
            if (sType == 0)
            {
                mGridUIs[sType].mBg.spriteName = "icon_4";
            }
            else
            {
                mGridUIs[sType].mBg.spriteName = "icon_0";
            }
            mGridUIs[sType].mLevel.text = string.Empty;
            mGridUIs[sType].mMark.spriteName = MembersEnum.GetTypeSpriteNameByType(sType);
            if (mGridUIs[sType].mSelect.gameObject.activeSelf)
            {
                mGridUIs[sType].mSelect.gameObject.SetActive(false);
            }
        }

        void UpdateMemberUI(PROTO_MEMBER.TCltMemberInfo sMember, MemberData sData)
        {
            int sType = MembersEnum.GetTypeBySIdType(sData.m_Type);
            sTempMarks[sType] = true;
            if (sType != 0)
            {
                // For example, a type 2 member with m_ProID 105 at level 3 sets CurUseMember[1] to
                // "105_3".
                DataManager.CurUseMember[sType - 1] = sData.m_ProID + "_" + sMember.Level;
            }

            if (sType == 0)
            {
                mGridUIs[sType].mBg.spriteName = "icon_4";
            }
            else
            {
                // The background is named by quality; quality 2 gives "icon_2".
                mGridUIs[sType].mBg.spriteName = "icon_" + sData.m_Quality;
            }
            mGridUIs[sType].mIcon.spriteName = "Member" + sData.m_Icon;
            if (!mGridUIs[sType].mIcon.gameObject.activeSelf)
            {
                mGridUIs[sType].mIcon.gameObject.SetActive(true);
            }
            mGridUIs[sType].mLevel.text = MembersEnum.GetColorNameByQuality(sData.m_Quality) + "Lv" + sMember.Level;
            // 分数
            bool sIsS = false;
            // The score badge is shown only for quality above 0, though its sprite name is set in
            // every case.
            if (sData.m_Quality > 0)
            {
                sIsS = true;
            }
            mGridUIs[sType].mSelect.spriteName = MembersEnum.GetScoreByQuality(sData.m_Quality);
            mGridUIs[sType].mSelect.gameObject.SetActive(sIsS);
            
            mGridUIs[sType].mMark.spriteName = MembersEnum.GetTypeSpriteNameByType(sType);
            if (!mGridUIs[sType].mMark.gameObject.activeSelf)
            {
                mGridUIs[sType].mMark.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// A call to Show from outside on an inactive panel reaches this OnEnable through its own
        /// SetActive(true), so Show then runs once nested before the outer call carries on.
        /// </summary>
        void OnEnable()
        {
            isOpen = true;
            Show();
        }
        void OnDisable()
        {
            isOpen = false;
        }

        void OnDestroy()
        {
            mMain = null;
        }

        /// <summary>
        /// Invoked by NGUI's click message on this object.
        /// </summary>
        void OnClick()
        {
            if (MembersMainUI.mMainUI)
            {
                MembersMainUI.mMainUI.Show();
            }
            if (MainUI.s_MainUI)
            {
                MainUI.s_MainUI.Hiden();
            }
        }
    }
}
