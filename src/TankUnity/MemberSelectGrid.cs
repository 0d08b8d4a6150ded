/*
 * One slot of the member lineup grid, identified by mIndex, with slot 0 using its own sprites.
 * ShowEmpty and ShowMember switch between an empty look, with a type hint sprite, and a filled
 * look built from mData and mDataInfo, which the caller sets first. Both show the new mark when
 * any value in the pool's mNewerTempPool equals mIndex. PressMe and RestoreMe swap the button
 * between its down and up sprites. Start routes presses on two areas to onPress and onPressGrid,
 * each passing mIndex.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    public class MemberSelectGrid : MonoBehaviour
    {
        /// <summary>
        /// Both delegate types receive the slot index; onPress fires from mClickBg and onPressGrid
        /// from mGridBg.
        /// </summary>
        public delegate void Pressed(int sIndex);
        public delegate void PressedGrid(int sIndex);
        public MemberGridUI mGrid;
        public Pressed onPress;
        public PressedGrid onPressGrid;
        public int mIndex;
        /// <summary>
        /// ShowMember reads both mData and mDataInfo without checking them, so they must be
        /// assigned before it is called.
        /// </summary>
        public MemberData mData;
        public PROTO_MEMBER.TCltMemberInfo mDataInfo;
        public UISprite mBtn_Bg;
        public UISprite mTip_4;
        public MemberSkillUI[] mSkills = new MemberSkillUI[6];
        public UISprite mNew_5;
        public UISprite mName_Bg;
        public UISprite mBg;
        public Transform mSkillFather;
        public UIPressed mClickBg;
        public UIPressed mGridBg;
        public void PressMe()
        {
            // Does nothing for an empty slot. RestoreMe always runs and also resets mBg.
            if (mDataInfo != null)
            {
                UIImageButton sBtn = GetComponentInChildren<UIImageButton>();
                if (mIndex == 0 )
                {
                    sBtn.normalSprite = "0_sir_bg_down";
                }
                else
                {
                    sBtn.normalSprite = "0_member_other_down";
                }
            }
        }
        public void RestoreMe()
        {
            UIImageButton sBtn = GetComponentInChildren<UIImageButton>();
            if (mIndex == 0)
            {
                sBtn.normalSprite = "0_sir_bg_up";
                mBg.spriteName = "0_sir_bg_up";
            }
            else
            {
                sBtn.normalSprite = "0_member_other_up";
                mBg.spriteName = "0_member_other_up";
            }
        }
        public void ShowEmpty()
        {
            // An empty slot still shows the new mark if the pool holds a new member of this slot's
            // type.
            ShowNewMark();
            if (mGrid)
            {
                mGrid.mName.text = string.Empty;
                mGrid.mWork.text = string.Empty;
                mGrid.mLevel.text = string.Empty;
                mGrid.mScore.gameObject.SetActive(false);
                mGrid.mGridIcon.gameObject.SetActive(false);
                if (mIndex == 0)
                {
                    mGrid.mGridBg.spriteName = "0_officer_have_no";
                }
                else
                {
                    mGrid.mGridBg.spriteName = "0_member_no";
                }
                mGrid.mGridBg.MakePixelPerfect();
            }
            if (mSkillFather)
            {
                mSkillFather.gameObject.SetActive(true);
                // All six skill slots are hidden while their parent stays active.
                for (int i = 0; i < 6; i++)
                {
                    mSkills[i].gameObject.SetActive(false);
                }
            }
            if(mBtn_Bg)
            {
                mBtn_Bg.gameObject.SetActive(false);
            }
            if (mTip_4)
            {
                mTip_4.gameObject.SetActive(true);
                mTip_4.spriteName = MembersEnum.GetSpriteTypeBgByType(mIndex);
                mTip_4.MakePixelPerfect();
            }
            
            if (mName_Bg)
            {
                mName_Bg.gameObject.SetActive(true);
            }
        }

        private void ShowNewMark()
        {
            MembersDataPool sDataPool = MembersDataPool.Pool();
            Hashtable sData = sDataPool.mNewerTempPool;
            bool sIsNew = false;
            
            // Values are compared with mIndex as ints. For example, with values 2 and 3, slots 2
            // and 3 show the mark.
            foreach(int sType in sData.Values)
            {
                if(sType == mIndex)
                {
                    sIsNew = true;
                    break;
                }
            }
            if (mNew_5)
            {
                mNew_5.gameObject.SetActive(sIsNew);
            }
        }
        public void ShowMember()
        {
            ShowNewMark();
            if (mGrid)
            {
                mGrid.mGridIcon.spriteName = "Member" + mData.m_Icon;
                if (mDataInfo.AdvCount > 0)
                {
                    mGrid.mName.text = MembersEnum.GetColorNameByQuality(mData.m_Quality) + "+" + mDataInfo.AdvCount +mData.m_Name;
                }
                else
                {
                    mGrid.mName.text = MembersEnum.GetColorNameByQuality(mData.m_Quality) + mData.m_Name;
                }
                // The class label uses mIndex, since the slot index is the member type here.
                mGrid.mWork.text = "[c1c1c1]" + Str.L("职业：") + MembersEnum.GetNameLabelByType(mIndex);
                mGrid.mLevel.text = "[c1c1c1]" + Str.L("等级：") + mDataInfo.Level;
                if (mData.m_Quality > 0)
                {
                    mGrid.mScore.gameObject.SetActive(true);
                    mGrid.mScore.spriteName = MembersEnum.GetScoreByQuality(mData.m_Quality);
                    mGrid.mScore.MakePixelPerfect();
                }
                else
                {
                    mGrid.mScore.gameObject.SetActive(false);
                }
                mGrid.mGridIcon.gameObject.SetActive(true);
                mGrid.mGridIcon.MakePixelPerfect();
                mGrid.mGridBg.spriteName = mData.m_Quality + string.Empty;
                mGrid.mGridBg.MakePixelPerfect();
            }
            if (mSkillFather)
            {
                mSkillFather.gameObject.SetActive(true);
            }
            if (mBtn_Bg)
            {
                mBtn_Bg.gameObject.SetActive(true);
            }
            if (mTip_4)
            {
                mTip_4.gameObject.SetActive(false);
            }
            if (mName_Bg)
            {
                mName_Bg.gameObject.SetActive(false);
            }
            UpdateSkillData();
        }

        private void UpdateSkillData()
        {
            if (mDataInfo != null)
            {
                int sCount = mDataInfo.Skills.Count;
                // ClearSkillGrids hides all six skill slots whatever count it is given, so the
                // slots stay hidden after ShowMember.
                ClearSkillGrids(sCount);
            }
        }

        private void ClearSkillGrids(int sCount)
        {
            for (int i = 5; i >= 0; i--)
            {
                mSkills[i].gameObject.SetActive(false);
            }
        }
        private void RefreshSkillGrids()
        {
            MembersDataPool sDataPool = MembersDataPool.Pool();
            List< PROTO_MEMBER.TCltMemberSkill> sSkills = this.mDataInfo.Skills;
            int sCount = sSkills.Count;
            int e = 0;
            int r = 0;
            // Skills are assigned in order to active slots only. When a skill has no data, the
            // slot is passed over but the skill index does not advance, so that skill is tried
            // again on the next active slot. For example, with only slots 0 and 2 active and 3
            // skills, skill 0 goes to slot 0, skill 1 goes to slot 2, and skill 2 is not shown.
            for (int m = 0, i = 0; m < 6 && i < sCount; m++)
            {
                if (!mSkills[m].gameObject.activeSelf)
                {
                    continue;
                }
                e = (int)sSkills[i].SkillID;
                r = (int)sSkills[i].SkillLevel;
                MemberSkillData sData = sDataPool.GetSkillData(e, r);
                if (sData == null)
                {
                    continue;
                }
                mSkills[m].mIcon.spriteName = "skill" + sData.m_Icon;
                mSkills[m].mIcon.transform.localScale = new Vector3(37, 37, 0);
                i++;
            }
        }

        public void OnClickBg()
        {
            if (onPress != null)
            {
                onPress(this.mIndex);
            }
        }

        private void OnClickGridBg()
        {
            if (onPressGrid != null)
            {
                onPressGrid(this.mIndex);
            }
        }
        void Start()
        {
            // Callbacks are wired in Start, and only for the press areas that are assigned.
            if (mClickBg)
            {
                mClickBg.onPress = OnClickBg;
            }
            if (mGridBg)
            {
                mGridBg.onPress = OnClickGridBg;
            }
        }
    }
}
