/*
 * Shows the right-hand side of a member's page: portrait grid, attribute text, six skill slots,
 * and the add, level-up, advance, reroll and exchange buttons. Show stores the member record,
 * static data and slot index that the button handlers later read, so it must run before those
 * buttons are pressed. Pressing a filled skill slot goes to OnSkillPress, which fills the members
 * main panel's detail item with a highlighted description and effect lines. The level cap is
 * reread from the client limit table before every check.
 */
using UnityEngine;
using System;

namespace TankUnity{
	//回顾页面的第2部分右侧（包含按钮）
	public class MemberSelectRightUI : MonoBehaviour {
		
		public MemberGridUI mGrid;
		public UILabel mAttrLabel;
		public Transform mCenter;
		
		public UIPressed mPressAdd;
		public UIPressed mPressGradeUp;
		public UIPressed mPressJinJie;
		public UIPressed mPressXiLian;
		public UIPressed mExchangeBtn;
		
		private int mIndex;
		private PROTO_MEMBER.TCltMemberInfo mDataInfo;
		private MemberData mData;
		
		/// <summary>
		/// Set in the inspector; Show indexes all six entries.
		/// </summary>
		public MemberSkillUI[] mSkillUI = new MemberSkillUI[6]; //技能
		
		uint MemberMaxLevel = 65;	//成员等级上限
		/// <summary>
		/// Slot index from Show, passed to the exchange chooser; it stays -1 until the first Show.
		/// </summary>
		int mSelectIndex = -1;

		// Use this for initialization
		void Start () {
			// Handlers are bound only for buttons assigned in the inspector; missing ones are
			// skipped.
			if(mPressAdd){
				mPressAdd.onPress = OnPressAdd;
			}
			
			if(mPressGradeUp){
				mPressGradeUp.onPress = OnPressGradeUp;
			}
			
			if(mPressJinJie){
				mPressJinJie.onPress = OnPressJinJIe;
			}
			
			if(mPressXiLian){
				mPressXiLian.onPress = OnPressXiLian;
			}
			
			if(mExchangeBtn){
				mExchangeBtn.onPress = OnExchangeBtn;
			}
		}
		
		private void OnExchangeBtn(){
			if(MemberChooseUI.mChooseUI){
				MemberChooseUI.mChooseUI.Show(mSelectIndex);
			}
		}
		
		void OnPressAdd(){
			if(MemberZhaoMuMainUI.mMainUI){
				MemberZhaoMuMainUI.mMainUI.Show();
			}
		}
		
		private uint GetCurMemberMaxLevel()
        {
            // Entry 3 of the client limit table replaces the starting value of 65 and is cached in
            // MemberMaxLevel.
            MemberMaxLevel = TankNetDataHolder.sClientLimit[3].LimitValue;
            return MemberMaxLevel;
        }
		
		void OnPressGradeUp(){
			MemberMaxLevel = GetCurMemberMaxLevel();   //	成员等级上限
            // At or above the cap only a message is shown; otherwise the level-up panel opens with
            // this member and the main panel is hidden.
            if(mDataInfo.Level >= MemberMaxLevel)
            {
                DepotMessage.SendGameMessage(211, Str.L("该成员已满级，不用再升级了"));
                return;
            }
            if (MembersMainLevelUI.mMainUI)
            {
                MembersMainLevelUI.mMainUI.Show(mDataInfo, mData);
            }
            if (MembersMainUI.mMainUI)
            {
                MembersMainUI.mMainUI.Hide();
            }
		}
		
		void OnPressJinJIe(){
			if(MembersMainUI.mMainUI){
				MembersMainUI.mMainUI.Hide();
			}
			// The current member record is sent to the depot with type 1002 and command 167.
			MessageObject obj = new MessageObject();
			obj.mType = 1002;
			obj.mCmd = 167;
			obj.mObj = mDataInfo;
			GameManager.SendMessage(SendType.Send_Depot, obj);
			
			
		}
		
		void OnPressXiLian(){
			MembersSkillXilianPanel.sMembersSkillXilianPanel.Show(mDataInfo);
            if (MembersMainUI.mMainUI)
            {
                MembersMainUI.mMainUI.Hide();
            }
		}
		
		public void Hide(){
			if(mCenter)
			mCenter.gameObject.SetActive(false);
		}
		
		public void Show(int sIndex,PROTO_MEMBER.TCltMemberInfo sDataInfo,MemberData sData){
			if(mCenter)
			mCenter.gameObject.SetActive(true);
			mDataInfo = sDataInfo;
			mData = sData;
			
			bool isJinJie = false;
			// The advance button shows only while advances remain. For example, with m_AdvancedNum
			// 3, an AdvCount of 2 shows it and 3 hides it; m_AdvancedNum 0 always hides it.
			if(sData.m_AdvancedNum > 0 && sDataInfo.AdvCount < sData.m_AdvancedNum){
				isJinJie = true;
			}
			mSelectIndex = sIndex;
			if(mPressJinJie){
				mPressJinJie.gameObject.SetActive(isJinJie);
			}

			if(mSelectIndex == 0){ //技能归属为0的时候，表示核心
				mPressXiLian.gameObject.SetActive(false);
			}else{
				mPressXiLian.gameObject.SetActive(true);
			}
			
			MembersDataPool pool = MembersDataPool.Pool();
			
			if(mGrid){
				mGrid.mGridIcon.spriteName = "Member" + sData.m_Icon;

				// Advanced members get a plus count between the quality-coloured prefix and the
				// name; AdvCount 2 gives prefix, then +2, then name.
				if(sDataInfo.AdvCount > 0){
					mGrid.mName.text = MembersEnum.GetColorNameByQuality(sData.m_Quality) + "+" + sDataInfo.AdvCount + mData.m_Name; 
				}else{
					mGrid.mName.text = MembersEnum.GetColorNameByQuality(sData.m_Quality) + mData.m_Name;
				}
				mGrid.mWork.text = "[c1c1c1]" + Str.L("职业：") + MembersEnum.GetNameLabelByType(sIndex);
				mGrid.mLevel.text = "[c1c1c1]" + Str.L("等级：") + sDataInfo.Level;
				
				// Quality 0 hides the score sprite; higher qualities show the sprite for that
				// quality.
				if(sData.m_Quality > 0){
					mGrid.mScore.gameObject.SetActive(true);
					mGrid.mScore.spriteName = MembersEnum.GetScoreByQuality(sData.m_Quality);
					mGrid.mScore.MakePixelPerfect();
				}else{
					mGrid.mScore.gameObject.SetActive(false);
				}
				
				{
					mGrid.mGridIcon.gameObject.SetActive(true);
					mGrid.mGridIcon.spriteName = "Member" + sData.m_Icon;
					mGrid.mGridIcon.MakePixelPerfect();
					
					mGrid.mGridBg.spriteName = "" + sData.m_Quality;
					mGrid.mGridBg.MakePixelPerfect();
				}
				
				
				{//刷新 等级前按钮
					MemberPro pro = pool.GetMemberProData(mData.m_ProID,(int)mDataInfo.Level);
					var goBtn = mPressGradeUp.GetComponent<UIImageButton>();
					var goSprite = goBtn.GetComponentInChildren<UISprite>();
					MemberMaxLevel = GetCurMemberMaxLevel();   //	成员等级上限
                    // The button is reused across members, so both branches set every sprite
                    // state. It turns grey at the cap to match the refusal in OnPressGradeUp.
                    if(mDataInfo.Level >= MemberMaxLevel)
                    {
                        goBtn.normalSprite = "1_GradeUp_Grey";
                        goBtn.hoverSprite = "1_GradeUp_Grey";
                        goBtn.pressedSprite = "1_GradeUp_Grey";
                        goBtn.disabledSprite = "1_GradeUp_Grey";
                        goSprite.spriteName = "1_GradeUp_Grey";
                    }
                    else
                    {
                        goBtn.normalSprite = "0_btn_level_up";
                        goBtn.hoverSprite = "0_btn_level_down";
                        goBtn.pressedSprite = "0_btn_level_down";
                        goBtn.disabledSprite = "0_btn_level_up";
                        goSprite.spriteName = "0_btn_level_up";
                    }
				}
			}
			
			if(mAttrLabel){
				MemberPro pro = pool.GetMemberProData(sData.m_ProID,(int)sDataInfo.Level);
				mAttrLabel.text = "[c1c1c1]" + pro.m_Des1 + "\n" + pro.m_Des2;
			}
			
			int size = sDataInfo.Skills.Count ;
			int skillid = 0,skill_lv=0;
			for(int i = 0; i < 6;i++){ //表格显示的个数（固定 6个）
				// Six slots are always drawn. Slots past the skill count show a lock, and their
				// handler, data and level (-1) are cleared, so an earlier member's skill cannot be
				// opened from them.
				if(i < size){
					skillid = (int)sDataInfo.Skills[i].SkillID;
					skill_lv = (int)sDataInfo.Skills[i].SkillLevel;
					MemberSkillData skill = pool.GetSkillData(skillid,skill_lv);
					if(skill != null){
						mSkillUI[i].mIcon.spriteName = "skill" + skill.m_Icon; 
						// The name is cut at the first '(' only past index 0; for example,
						// Fire(3s) shows as Fire, and a name starting with '(' is kept whole.
						int cdIdx = skill.m_Name.IndexOf("(");
						if(cdIdx > 0){
							mSkillUI[i].mName.text = "[8fbe72]" + skill.m_Name.Substring(0,cdIdx);
						}else{
							mSkillUI[i].mName.text = "[8fbe72]" + skill.m_Name;
						}
						
						mSkillUI[i].mIcon.transform.localScale = new Vector3(37,37,0);
						
						mSkillUI[i].GetComponent<UIPressSkill>().mData = skill;
						mSkillUI[i].GetComponent<UIPressSkill>().mSkillLv = skill_lv;
						mSkillUI[i].GetComponent<UIPressSkill>().onPress = OnSkillPress;
					}
				}else{
					mSkillUI[i].mIcon.spriteName = "0_lock";
					mSkillUI[i].mName.text = "[c1c1c1]"+ Str.L("尚未开放");
					mSkillUI[i].mIcon.MakePixelPerfect();
					mSkillUI[i].GetComponent<UIPressSkill>().mData = null;
					mSkillUI[i].GetComponent<UIPressSkill>().onPress = null;
					mSkillUI[i].GetComponent<UIPressSkill>().mSkillLv = -1;
				}
				
			}
		}
		
		
		/// <summary>
		/// Presses on locked slots carry null data and are ignored.
		/// </summary>
		void OnSkillPress(MemberSkillData mData,int mLv){
			if(mData == null){
				return;
			}
			if(MembersMainUI.mMainUI){
				DetailItem detail = MembersMainUI.mMainUI.mDetailItem;
				detail.gameObject.SetActive(true);
				detail.mIcon.spriteName = "skill" + mData.m_Icon;
				
				detail.mName.text = "[8fbe72]" + mData.m_Name;
				detail.mIcon.MakePixelPerfect();
				
				string desc = mData.m_Des;
				// The highlighted span runs from the later of the first '[' and first '【' to the
				// later of the first ']' and first '】'.
				int desx = desc.IndexOf("[");
					
				int chidx = desc.IndexOf("【");
				desx = Mathf.Max(desx,chidx);
				int desy = desc.IndexOf("]");
				
				int chidy = desc.IndexOf("】");
				desy = Mathf.Max(desy,chidy);
				
				// The closing tag goes in before the opening one, so the earlier index stays
				// valid. For Deal 【50】 dmg, [-] is inserted at 9, then [ff0000] at 5, giving Deal
				// [ff0000]【50】[-] dmg. A bracket at index 0 gets no tag.
				if(desy > 0){
					desc =  desc.Insert(desy + 1, "[-]");
				}
				if(desx > 0){
					desc =  desc.Insert(desx,"[ff0000]");
				}
				// Line breaks inside the description are dropped, so only the level line and one
				// blank line come before it.
				detail.mDesc.text = "[c1c1c1]"+ Str.L("等级：") + mLv +"\n\n" + desc.Replace("\n",string.Empty);
				//End1
				float vakue1 = mData.m_Effect1Value * 1f;
				// NameToAttrs gives a format string and may change the value through ref. An empty
				// result leaves that line out; the second and third lines are preceded by a blank
				// line.
				String attrs1 = TankEnums.NameToAttrs(mData.m_EffectID1,mData.m_Effect1Type,ref vakue1);
				if(!string.IsNullOrEmpty(attrs1)){
					attrs1 = "\n[c1c1c1]"+string.Format(attrs1,vakue1);
				}
				//End2
				float vakue2 = mData.m_Effect2Value * 1f;
				String attrs2 = TankEnums.NameToAttrs(mData.m_EffectID2,mData.m_Effect2Type,ref vakue2);
				if(!string.IsNullOrEmpty(attrs2)){
					attrs2 = "\n\n[c1c1c1]"+string.Format(attrs2,vakue2);
				}
				//End3
				
				float vakue3 = mData.m_Effect3Value * 1f;
				String attrs3 = TankEnums.NameToAttrs(mData.m_EffectID3,mData.m_Effect3Type,ref vakue3);
				if(!string.IsNullOrEmpty(attrs3)){
					attrs3 = "\n\n[c1c1c1]"+string.Format(attrs3,vakue3);
				}
				
				detail.mAttrs.text =  attrs1 + attrs2 + attrs3;
				
			}
		}
	}
}
