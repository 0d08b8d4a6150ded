/*
 * Fills a member detail panel from one TankMemberData record. Awake walks the child transforms
 * once and caches each widget by exact child name; any widget it does not find stays null. Refresh
 * stores the record in m_Data and passes it to each section's refresh method in turn. The
 * parameterless RefreshLevel and RefreshOnlySKill later redraw parts of the panel from that stored
 * m_Data, so Refresh must run before them. Name, quality, career and exp check their widgets for
 * null, but attributes, skills and icon use theirs directly, so the prefab must contain those
 * children.
 */
using UnityEngine;

namespace TankUnity
{
	public class MemberDetail : MonoBehaviour
	{
		/// <summary>
		/// Private widgets are set only by the name lookup in Awake. Child "Quality" fills m_Qulity
		/// and child "Name" fills m_IName.
		/// </summary>
		UISprite m_Icon;
		UILabel m_Att1;
		UILabel m_Att2;
		UILabel m_Des;
		UILabel m_Career;
		UILabel m_Level;
		UISprite m_Qulity;
		UILabel m_IName;
		UISprite m_Skill1;
		UISprite m_Skill2;
		UISprite m_Skill3;
		UILabel m_SkillName1;
		UILabel m_SkillName2;
		UILabel m_SkillName3;
		UILabel m_SkillDes1;
		UILabel m_SkillDes2;
		UILabel m_SkillDes3;

		GameObject m_SkillBg1;
		GameObject m_SkillBg2;
		GameObject m_SkillBg3;
		UILabel m_Exp;
		GameObject m_LevelName;
		GameObject m_Skill;

		/// <summary>
		/// The public fields are assigned outside Awake. m_IconType, m_QFlag and both buttons are
		/// null-checked before each use, so they can be left empty.
		/// </summary>
		public UISprite m_IconType;
		public UISprite m_QFlag;
		/// <summary>
		/// Refresh sets this field. The parameterless refresh methods read it, and
		/// MemberDragableItem reads it to tell which member the panel shows.
		/// </summary>
		public TankMemberData m_Data;
		/// <summary>
		/// RefrenWearButton shows exactly one of this button and m_UnWearButton.
		/// </summary>
		public UIImageButton m_WearButton;			/// 佩戴中按钮（灰色的按钮）
		public UIImageButton m_UnWearButton;

		void Awake()
		{
			// By default GetComponentsInChildren returns only active objects, and it includes this
			// object's own transform. If two children share a name, the later one found overwrites
			// the field.
			Transform[] childs = GetComponentsInChildren<Transform>();
			for (int i = 0, imax = childs.Length; i < imax; ++i)
			{
				// The comparison is exact and case-sensitive, and each child can fill at most one
				// field.
				if (childs[i].name.Equals("Icon"))
					m_Icon = childs[i].GetComponent<UISprite>();
				else if (childs[i].name.Equals("Att1"))
					m_Att1 = childs[i].GetComponent<UILabel>();
				else if (childs[i].name.Equals("Att2"))
					m_Att2 = childs[i].GetComponent<UILabel>();
				else if (childs[i].name.Equals("Career"))
					m_Career = childs[i].GetComponent<UILabel>();
				else if (childs[i].name.Equals("Name"))
					m_IName = childs[i].GetComponent<UILabel>();
				else if (childs[i].name.Equals("Level"))
					m_Level = childs[i].GetComponent<UILabel>();
				else if (childs[i].name.Equals("LevelName"))
					m_LevelName = childs[i].gameObject;
				else if (childs[i].name.Equals("Skill"))
					m_Skill = childs[i].gameObject;
				else if (childs[i].name.Equals("Skill1Icon"))
					m_Skill1 = childs[i].GetComponent<UISprite>();
				else if (childs[i].name.Equals("Skill2Icon"))
					m_Skill2 = childs[i].GetComponent<UISprite>();
				else if (childs[i].name.Equals("Skill3Icon"))
					m_Skill3 = childs[i].GetComponent<UISprite>();
				else if (childs[i].name.Equals("Skill1Des"))
					m_SkillDes1 = childs[i].GetComponent<UILabel>();
				else if (childs[i].name.Equals("Skill2Des"))
					m_SkillDes2 = childs[i].GetComponent<UILabel>();
				else if (childs[i].name.Equals("Skill3Des"))
					m_SkillDes3 = childs[i].GetComponent<UILabel>();
				else if (childs[i].name.Equals("Skill1Name"))
					m_SkillName1 = childs[i].GetComponent<UILabel>();
				else if (childs[i].name.Equals("Skill2Name"))
					m_SkillName2 = childs[i].GetComponent<UILabel>();
				else if (childs[i].name.Equals("Skill3Name"))
					m_SkillName3 = childs[i].GetComponent<UILabel>();
				else if (childs[i].name.Equals("Skill1BG"))
					m_SkillBg1 = childs[i].gameObject;
				else if (childs[i].name.Equals("Skill2BG"))
					m_SkillBg2 = childs[i].gameObject;
				else if (childs[i].name.Equals("Skill3BG"))
					m_SkillBg3 = childs[i].gameObject;
				else if (childs[i].name.Equals("Quality"))
					m_Qulity = childs[i].GetComponent<UISprite>();
				else if (childs[i].name.Equals("ExpValue"))
					m_Exp = childs[i].GetComponent<UILabel>();
			}
		}

		public void RefreshExp(TankMemberData _Data)
		{
			if (m_Exp)
			{
				// For example, a current exp of 40 and a max of 100 display as "40/100".
				m_Exp.text = _Data.m_CurExp + "/" + _Data.m_MaxExp;
			}
		}

		public void RefreshLevel(TankMemberData _Data)
		{
		}

		public void RefreshName(TankMemberData _Data)
		{
			if (m_IName)
			{
				// For example, name "A" at level 5 displays as "A(5" followed by the text Str.L
				// returns, then ")". The label colour follows the quality.
				m_IName.text = _Data.m_Name + "(" + _Data.m_Level + Str.L("级") + ")";
				m_IName.color = TankMemberUntil.GetColorForQuality(_Data.m_Quality);
			}
		}

		public void RefreshQuality(TankMemberData _Data)
		{
			if (m_Qulity)
			{
				// The quality number itself becomes the sprite name, so quality 3 selects sprite
				// "3".
				m_Qulity.spriteName = string.Empty + _Data.m_Quality;
			}

			if (m_QFlag)
			{
				// Quality 0 hides the flag. Any other value shows sprite "Q" plus the number, so 2
				// gives "Q2". MakePixelPerfect then resizes the flag to that sprite.
				if (_Data.m_Quality == 0)
				{
					m_QFlag.gameObject.SetActive(false);
				}
				else
				{
					m_QFlag.gameObject.SetActive(true);
					m_QFlag.spriteName = "Q" + _Data.m_Quality;
					m_QFlag.MakePixelPerfect();
				}
			}
		}

		public void RefreshCareer(TankMemberData _Data)
		{
			if (m_Career)
			{
				m_Career.text = TankMemberUntil.GetCareerStr(_Data.m_Career);
			}

			if (m_IconType)
			{
				m_IconType.spriteName = TankMemberUntil.GetCareerIcon(_Data.m_Career);
			}
		}

		public void RefreshAtt(TankMemberData _Data)
		{
			// A null or empty array hides both attribute labels. Neither label is null-checked.
			if (_Data.m_Atts == null || _Data.m_Atts.Length == 0)
			{
				m_Att1.gameObject.SetActive(false);
				m_Att2.gameObject.SetActive(false);
			}
			else if (_Data.m_Atts.Length >= 1)
			{
				// 显示当前属性加成,获取属性加成采用数组
				m_Att1.gameObject.SetActive(true);
				m_Att1.text = _Data.m_Atts[0];
				// Only the first two entries can be shown. With three entries, Att1 gets [0], Att2
				// gets [1] and the third is not displayed.
				if (_Data.m_Atts.Length >= 2)
				{
					m_Att2.gameObject.SetActive(true);
					m_Att2.text = _Data.m_Atts[1];
				}
				else
				{
					m_Att2.gameObject.SetActive(false);
				}
			}
		}

		/// <summary>
		/// There are three fixed skill slots. Each slot's icon, name, description and background
		/// are switched on or off together.
		/// </summary>
		public void RefreshSkill(TankMemberData _Data)
		{
			// With no skills, all twelve widgets are hidden.
			if (_Data.m_Skills == null || _Data.m_Skills.Length == 0)
			{
				m_Skill1.gameObject.SetActive(false);
				m_Skill2.gameObject.SetActive(false);
				m_Skill3.gameObject.SetActive(false);
				m_SkillDes1.gameObject.SetActive(false);
				m_SkillDes2.gameObject.SetActive(false);
				m_SkillDes3.gameObject.SetActive(false);
				m_SkillName1.gameObject.SetActive(false);
				m_SkillName2.gameObject.SetActive(false);
				m_SkillName3.gameObject.SetActive(false);

				m_SkillBg1.SetActive(false);
				m_SkillBg2.SetActive(false);
				m_SkillBg3.SetActive(false);
			}
			else if (_Data.m_Skills.Length >= 1)
			{
				m_Skill1.gameObject.SetActive(true);
				m_Skill1.spriteName = string.Empty + _Data.m_Skills[0].m_Icon;
				m_SkillName1.gameObject.SetActive(true);
				m_SkillName1.text = _Data.m_Skills[0].m_Name;
				m_SkillDes1.gameObject.SetActive(true);
				m_SkillDes1.text = _Data.m_Skills[0].m_Des;
				m_SkillBg1.SetActive(true);

				// For example, two skills fill slots 1 and 2 and hide slot 3. Any skills past the
				// third are ignored.
				if (_Data.m_Skills.Length >= 2)
				{
					m_Skill2.gameObject.SetActive(true);
					m_Skill2.spriteName = string.Empty + _Data.m_Skills[1].m_Icon;
					m_SkillName2.gameObject.SetActive(true);
					m_SkillName2.text = _Data.m_Skills[1].m_Name;
					m_SkillDes2.gameObject.SetActive(true);
					m_SkillDes2.text = _Data.m_Skills[1].m_Des;
					m_SkillBg2.SetActive(true);
				}
				else
				{
					m_Skill2.gameObject.SetActive(false);
					m_SkillName2.gameObject.SetActive(false);
					m_SkillDes2.gameObject.SetActive(false);
					m_SkillBg2.SetActive(false);
				}

				if (_Data.m_Skills.Length >= 3)
				{
					m_Skill3.gameObject.SetActive(true);
					m_Skill3.spriteName = string.Empty + _Data.m_Skills[2].m_Icon;
					m_SkillName3.gameObject.SetActive(true);
					m_SkillName3.text = _Data.m_Skills[2].m_Name;
					m_SkillDes3.gameObject.SetActive(true);
					m_SkillDes3.text = _Data.m_Skills[2].m_Des;
					m_SkillBg3.SetActive(true);
				}
				else
				{
					m_Skill3.gameObject.SetActive(false);
					m_SkillName3.gameObject.SetActive(false);
					m_SkillDes3.gameObject.SetActive(false);
					m_SkillBg3.SetActive(false);
				}
			}
		}

		/// <summary>
		/// This method does not null-check m_Icon, so the child "Icon" must exist.
		/// </summary>
		private void RefreshIcon(TankMemberData data)
		{
			m_Icon.spriteName = data.m_Icon;
		}

		// 刷新等级经验显示
		public void RefreshLevel()
		{
			// This overload redraws from the stored m_Data, so a null m_Data makes RefreshAtt
			// throw.
			RefreshLevel(m_Data);
			RefreshAtt(m_Data);
			RefreshExp(m_Data);
		}

		// 刷新技能显示
		public void RefreshOnlySKill()
		{
			RefreshSkill(m_Data);
		}

		public void RefrenWearButton(TankMemberData data)
		{
			// A null record or an empty item ID returns early. The buttons keep their previous
			// state and the joystick panel is not notified.
			if (data == null || data.m_ItemID == string.Empty)
			{
				return;
			}

			// A selected member hides m_WearButton and shows m_UnWearButton, and an unselected
			// member does the reverse.
			if (data.m_Select)
			{
				if(m_WearButton)
					m_WearButton.gameObject.SetActive(false);
				if(m_UnWearButton)
					m_UnWearButton.gameObject.SetActive(true);
			}
			else
			{
				if(m_UnWearButton)
					m_UnWearButton.gameObject.SetActive(false);
				if(m_WearButton)
					m_WearButton.gameObject.SetActive(true);
			}
			if (JoyStick.JSHub.sEnableJs) {

				// In joystick mode this expects a MembersUIPanel on this object's grandparent.
				JoyStick.Function.MembersUIPanel mup = this.gameObject.transform.parent.parent.GetComponent<JoyStick.Function.MembersUIPanel>();
				mup.SetSencondPanel ();

			}

		}

		public void Refresh(TankMemberData data)
		{
			// m_Data is stored first so that the parameterless refresh methods can reuse it later.
			// The wear buttons are updated last.
			m_Data = data;

			RefreshIcon(data);
			RefreshName(data);
			RefreshQuality(data);
			RefreshCareer(data);
			RefreshLevel(data);
			RefreshAtt(data);
			RefreshSkill(data);
			RefreshExp(data);
			RefrenWearButton(data);
		}
	}
}
