/*
 * Skill detail popup that shows either a member skill or a medal item entry, and is closed by its
 * own button. Awake caches the child widgets by name, so Init and InitMedal depend on the
 * CenterAnchor hierarchy. Start wires the close button and makes the first instance the static
 * reference.
 */
using UnityEngine;

namespace TankUnity{
public class MemberSkillDetail : MonoBehaviour {
		
		public static MemberSkillDetail sMemberSkillDetail;
		private Transform mClose;
		private UILabel mDDetail;
		private UILabel mDDetail2;
		private UILabel mDName;
		UISprite mIcon;
		Transform mCenter;
		public UIAtlas mNewerMembers;                   //新手奖励首抽勋章
        public UIAtlas mNewerMembersIcon;               //新手成员技能描述

		void Awake () {
			mCenter = transform.FindChild("CenterAnchor");
			mClose = mCenter.FindChild("Close");
			mDDetail = mCenter.FindChild("DDetail").GetComponent<UILabel>();
			mDDetail2 = mCenter.FindChild("DDetail2").GetComponent<UILabel>();
			mDName = mCenter.FindChild("DName").GetComponent<UILabel>();
			mIcon = mCenter.FindChild("Icon").GetComponent<UISprite>();
		}
		/// <summary>
		/// 初始化显示
		/// </summary>
		/// <param name="data">技能数据</param>
		public void Init(MemberSkillData data){
			mCenter.gameObject.SetActive(true);
			mDName.text = data.m_Name;
			mDDetail2.text = data.m_Des;
			// The atlas changes only when one is assigned; otherwise the sprite name is looked up
			// in the icon's current atlas.
			if (mNewerMembersIcon != null)
            {
                mIcon.atlas = mNewerMembersIcon;
            }
			mIcon.spriteName = string.Format("skill{0}",data.m_Icon);
		}
		public void InitMedal()
        {
            string itemtype = "7"; //勋章
            // Fields 1 to 3 of the entry fill the title and the two description labels. If the
            // entry is missing, nothing changes and the popup stays hidden.
            string[] propArr = (string[])DataManager.s_ItemData[itemtype];
			if(propArr != null){
				string title = propArr[1];
				string desc = propArr[2];
                string desc2 = propArr[3];
                
				if(mIcon){
                    mIcon.spriteName = mIcon.ToString();
				}
				if(mDName){
					mDName.text = title;
				}
				if(mDDetail){
					mDDetail.text = desc;
				}
                if (mDDetail2)
                {
                    mDDetail2.text = desc2;
                }
                if (mNewerMembers != null)
                {
                    mIcon.atlas = mNewerMembers;
                }
                mIcon.spriteName = "2_AdvancedMedalIcon";
				mCenter.gameObject.SetActive(true);
			}
		}

		// Use this for initialization
		void Start () {
			UIEventListener listener = UIEventListener.Get(mClose.gameObject);
			listener.onClick = OnClickClose;
			// Only the first instance to start becomes the static reference; later ones still work
			// but cannot be reached through it.
			if(null == sMemberSkillDetail){
				sMemberSkillDetail = this;
			}
		}
		
		void OnClickClose(GameObject g){
			mCenter.gameObject.SetActive(false);
		}
	}
}
