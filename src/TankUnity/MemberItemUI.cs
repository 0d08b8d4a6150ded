/*
 * One card in the member choice list. Show fills it from a TCltMemberInfo, keeping the member's Id
 * and Select flag for the press callback. It looks up the standard MemberData and the level-based
 * MemberPro in MembersDataPool and writes the name, class, level, quality badges, two attribute
 * lines and six skill slots. A click hands the card to mPress, which MemberChooseUI sets; Hide
 * empties mId so that handler ignores the card.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace TankUnity
{
    public class MemberItemUI : MonoBehaviour
    {
        /// <summary>
        /// The handler receives the pressed card itself, so it can read mId and mSelect.
        /// </summary>
        public delegate void OnPressItem(MemberItemUI mItem);
        // skill
        public MemberSkillUI[] mSkillUI = new MemberSkillUI[6];
        // grid
        public MemberGridUI mGrid;
        public UISprite mNew;
        public UILabel mAttr_1;
        public UILabel mAttr_2;
        public string mId;
        public OnPressItem mPress;
        public bool mSelect = false;
        public UISprite mAttrBg;
        public UISprite mSkillBg;
        public void Show(PROTO_MEMBER.TCltMemberInfo sDataInfo)
        {
            gameObject.SetActive(true);
            mId = sDataInfo.Id;
            MembersDataPool sDataPool = MembersDataPool.Pool();
            MemberData sData = sDataPool.GetData(sDataInfo.StdID + string.Empty);
            mSelect = sDataInfo.Select;
            bool sIsNew = false;
            // mNewerTempPool is keyed by member Id; a card is marked new when its Id is a key
            // there.
            if (sDataPool.mNewerTempPool.Contains(mId))
            {
                sIsNew = true;
            }
            if (mNew)
            {
                mNew.gameObject.SetActive(sIsNew);
            }
            if (mGrid)
            {
                mGrid.mGridIcon.spriteName = "Member" + sData.m_Icon;
                int sType = MembersEnum.GetTypeBySIdType(sData.m_Type);
                if (sDataInfo.AdvCount > 0)
                {
                    // A positive AdvCount is shown before the name; AdvCount 2 gives the quality
                    // colour, then "+2", then the name.
                    mGrid.mName.text = MembersEnum.GetColorNameByQuality(sData.m_Quality) + "+" + sDataInfo.AdvCount + sData.m_Name;
                }
                else
                {
                    mGrid.mName.text = MembersEnum.GetColorNameByQuality(sData.m_Quality) + sData.m_Name;
                }
                mGrid.mWork.text = "[c1c1c1]" + Str.L("职业：") + MembersEnum.GetNameLabelByType(sType);
                mGrid.mLevel.text = "[c1c1c1]" + Str.L("等级：") + sDataInfo.Level;

                if (sData.m_Quality > 0)
                {
                    mGrid.mScore.gameObject.SetActive(true);
                    mGrid.mScore.spriteName = MembersEnum.GetScoreByQuality(sData.m_Quality);
                    mGrid.mScore.MakePixelPerfect();
                }
                else
                {
                    mGrid.mScore.gameObject.SetActive(false);
                }
                mGrid.mGridIcon.gameObject.SetActive(true);
                mGrid.mGridIcon.spriteName = "Member" + sData.m_Icon;
                mGrid.mGridIcon.MakePixelPerfect();
                // The background sprite is named by the bare quality number, so quality 3 uses
                // sprite "3".
                mGrid.mGridBg.spriteName = sData.m_Quality + string.Empty;
                mGrid.mGridBg.MakePixelPerfect();
                mGrid.mType.spriteName = MembersEnum.GetTypeSpriteNameByType(sType);

                //attr bg
                mAttrBg.spriteName = "1_attrs_" + MembersEnum.GetAttrBgByQuality(sData.m_Quality);
                mSkillBg.spriteName = "1_skill_" + MembersEnum.GetAttrBgByQuality(sData.m_Quality);
            }
            MemberPro sPro = sDataPool.GetMemberProData(sData.m_ProID, (int)sDataInfo.Level);
            mAttr_1.text = "[c1c1c1]" + sPro.m_Des1;
            mAttr_2.text = "[c1c1c1]" + sPro.m_Des2;
            int sCount = sDataInfo.Skills.Count;
            int m = 0;
            int e = 0;
            int p = 0;
            // There are always six skill slots, and those past the member's skill count show as
            // locked. A slot whose skill has no data keeps whatever it showed before.
            for (; m < 6; m++)
            {
                if (m < sCount)
                {
                    e = (int)sDataInfo.Skills[m].SkillID;
                    p = (int)sDataInfo.Skills[m].SkillLevel;
                    MemberSkillData sSkill = sDataPool.GetSkillData(e, p);
                    if (sSkill != null)
                    {
                        mSkillUI[m].mIcon.spriteName = "skill" + sSkill.m_Icon;
                        // The name is cut before the first "(", so "Fire(Lv2)" shows "Fire". If
                        // "(" is absent or at position 0, the full name is used.
                        int sIndex = sSkill.m_Name.IndexOf("(");
                        if (sIndex > 0)
                        {
                            mSkillUI[m].mName.text = "[8fbe72]" + sSkill.m_Name.Substring(0, sIndex);
                        }
                        else
                        {
                            mSkillUI[m].mName.text = "[8fbe72]" + sSkill.m_Name;
                        }
                        // Skill icons get a fixed 37 by 37 scale, while locked icons use
                        // MakePixelPerfect.
                        mSkillUI[m].mIcon.transform.localScale = new Vector3(37, 37, 0);
                    }
                }
                else
                {
                    mSkillUI[m].mIcon.spriteName = "0_lock";
                    mSkillUI[m].mName.text = "[c1c1c1]" + Str.L("尚未开放");
                    mSkillUI[m].mIcon.MakePixelPerfect();
                }
            }
        }

        void OnDisable()
        {
            // Removing the Id clears the new mark once the card is disabled, for example when its
            // parent is hidden. Hide empties mId before deactivating, so disabling through Hide
            // removes only the empty key.
            MembersDataPool.Pool().mNewerTempPool.Remove(mId);
        }
        public void Hide()
        {
            // The empty mId makes MemberChooseUI.OnChooseItemBtn ignore presses on a hidden card.
            mId = string.Empty;
            mSelect = false;
            gameObject.SetActive(false);
        }
        public void OnClick()
        {
            if (mPress != null)
            {
                mPress(this);
            }
        }
    }
}
