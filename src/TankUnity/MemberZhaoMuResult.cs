/*
 * Shows the members gained from a recruit: a ten-slot grid for several members, or a detailed
 * single-member layout with skills for one. Each member id is looked up in the member data pool,
 * and its static data is fetched by the record's StdID as a string. Both back buttons reopen the
 * recruit panel and hide both layouts.
 */
using UnityEngine;
using PROTO_MEMBER;
using System.Collections.Generic;
using System;

namespace TankUnity{
public class MemberZhaoMuResult : MonoBehaviour {
		
		public static MemberZhaoMuResult mResult;
		
		public Transform mCenterBestTen;	//最好一次抽到10个人
		public MemberGridUI[] mBestGrids = new MemberGridUI[10];
		public UIPressed mBestBack; //点击返回
		
		public Transform mCenterNoBestOne; //不够10个的时候 
		public MemberGridUI mGridUI;
		public MemberSkillUI[] mNoBestSkills = new MemberSkillUI[6];
		public UIPressed mNoBestBack; //点击返回

		void Awake(){
			mResult = this;
		}
		
		
		void Start () {
			if(mBestBack){
				mBestBack.onPress = OnBackPanel;
			}
			if(mNoBestBack){
				mNoBestBack.onPress = OnBackPanel;
			}
		}
		
		public void OnBackPanel(){
			if(MemberZhaoMuMainUI.mMainUI){
				MemberZhaoMuMainUI.mMainUI.Show();
				
				// Both layouts are hidden only when the recruit panel exists to reopen.
				mCenterBestTen.gameObject.SetActive(false);
				mCenterNoBestOne.gameObject.SetActive(false);
			}
			
		}
		
		public void ShowBestTenChoose(List<string> sMembers){
			
			if(mCenterBestTen)
			mCenterBestTen.gameObject.SetActive(true);
			
			// This path always uses the grid, even for a single member.
			ShowTenMembers(sMembers);
		}
		
		void ShowTenMembers(List<string> sMembers){
			MembersDataPool pool = MembersDataPool.Pool();
			int size = sMembers.Count;
			// Grids from the member count upward are hidden first, so leftovers from a larger
			// earlier result disappear; three members hide slots 3 to 9.
			for(int i = size; i < mBestGrids.Length; i++){
				if(mBestGrids[i]){
					mBestGrids[i].gameObject.SetActive(false);
				}
			}
			for(int i = 0; i < size;i++){
				TCltMemberInfo data = pool.Find(sMembers[i]);
				MemberData mdata = pool.GetData("" + data.StdID);
				// A member without static data leaves its slot hidden rather than showing old
				// content.
				if(mdata == null){
					if(mBestGrids[i]){
						mBestGrids[i].gameObject.SetActive(false);
					}
					continue;
				}
				if(mBestGrids[i]){
					mBestGrids[i].gameObject.SetActive(true);
					mBestGrids[i].mGridIcon.spriteName = "Member" + mdata.m_Icon;
					mBestGrids[i].mGridBg.spriteName = "" + mdata.m_Quality;
					mBestGrids[i].mName.text = MembersEnum.GetColorNameByQuality(mdata.m_Quality) + mdata.m_Name;
					int type = MembersEnum.GetTypeBySIdType(mdata.m_Type);
					mBestGrids[i].mType.spriteName = MembersEnum.GetTypeSpriteNameByType(type);
					
					
					if(mdata.m_Quality > 0){
						mBestGrids[i].mScore.gameObject.SetActive(true);
						mBestGrids[i].mScore.spriteName = MembersEnum.GetScoreByQuality(mdata.m_Quality);
					}else{
						mBestGrids[i].mScore.gameObject.SetActive(false);
					}
					
					// The level label is optional on these grids.
					if(mBestGrids[i].mLevel){
						mBestGrids[i].mLevel.text = "[c1c1c1]" + Str.L("等级：") + data.Level;
					}
				}
				
			}
		}
		
		void ShowOneMember(string sId){
			MembersDataPool pool = MembersDataPool.Pool();
			TCltMemberInfo data = pool.Find(sId);
			MemberData mdata = pool.GetData("" + data.StdID);
			// Without static data, the single layout keeps whatever it showed before.
			if(mdata == null){
				return;
			}
			if(mGridUI){
				mGridUI.mGridIcon.spriteName = "Member" + mdata.m_Icon;
				mGridUI.mGridBg.spriteName = "" + mdata.m_Quality;
				mGridUI.mName.text = MembersEnum.GetColorNameByQuality(mdata.m_Quality) + mdata.m_Name;
				int type = MembersEnum.GetTypeBySIdType(mdata.m_Type);
				mGridUI.mType.spriteName = MembersEnum.GetTypeSpriteNameByType(type);
				if(mdata.m_Quality > 0){
					mGridUI.mScore.gameObject.SetActive(true);
					mGridUI.mScore.spriteName = MembersEnum.GetScoreByQuality(mdata.m_Quality);
				}else{
					mGridUI.mScore.gameObject.SetActive(false);
				}
				mGridUI.mLevel.text = "[c1c1c1]" + Str.L("等级：") + data.Level;
				
				MemberPro pro = pool.GetPro(""+ mdata.m_ProID,(int)data.Level);
				// Attribute text and job label change only when data exists for this level.
				if(pro != null){
					mGridUI.mExp.text = "[c1c1c1]" + pro.m_Des1 + "\n" + pro.m_Des2;
					mGridUI.mWork.text = Str.L("[C1c1c1]职业：") + MembersEnum.GetNameLabelByType(type);
				}
				
				int size = data.Skills.Count ;
				int skillid = 0,skill_lv=0;
				for(int i = 0; i < 6;i++){ //表格显示的个数（固定 6个）
					if(i < size){
						// Unlike on the member page, unused slots here are hidden instead of
						// locked. Names are cut at the first '(' past index 0 in the same way.
						mNoBestSkills[i].gameObject.SetActive(true);
						skillid = (int)data.Skills[i].SkillID;
						skill_lv = (int)data.Skills[i].SkillLevel;
						MemberSkillData skill = pool.GetSkillData(skillid,skill_lv);
						if(skill != null){
							mNoBestSkills[i].mIcon.spriteName = "skill" + skill.m_Icon; 
							
							int cdIdx = skill.m_Name.IndexOf("(");
							if(cdIdx > 0){
								mNoBestSkills[i].mName.text = "[8fbe72]" + skill.m_Name.Substring(0,cdIdx);
							}else{
								mNoBestSkills[i].mName.text = "[8fbe72]" + skill.m_Name;
							}
							
							mNoBestSkills[i].mIcon.MakePixelPerfect();
							mNoBestSkills[i].mDesc.text = "[c1c1c1]" + skill.m_Des;
						}
					}else{
						mNoBestSkills[i].gameObject.SetActive(false);
					}
				}
				
			}
		}
		
		public void ShowNoBestOne(List<string> sMembers){
			// Exactly one member selects the detailed layout; any other count, including zero,
			// uses the grid, and zero hides every slot.
			if(sMembers.Count == 1){
				if(mCenterNoBestOne)
				mCenterNoBestOne.gameObject.SetActive(true);
				ShowOneMember(sMembers[0]);
			}else{
				if(mCenterBestTen)
				mCenterBestTen.gameObject.SetActive(true);
				ShowTenMembers(sMembers);
			}
		}
		
		void OnDestroy(){
			mResult = null;
		}
	}
}
