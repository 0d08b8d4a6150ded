/*
 * Draws one member, either as a list entry or as a current-member slot, as chosen by
 * m_bIsCurMember. Init stores the data and Refresh runs every Refresh step over it. A slot with no
 * member gets placeholder data from InitCurData, whose "Member0" icon makes RefreshIcon hide the
 * detail widgets through DisAbleAll, while a real icon shows them again through ActiveAll.
 * SetPressed and RrefreshObjectName change only the background sprite and the GameObject name.
 */
namespace TankUnity
{
    using System;
    using UnityEngine;

    public class TankMember : MonoBehaviour
    {
        /// <summary>
        /// When true, Awake builds placeholder data, RefreshSkill leaves the skill sprites alone,
        /// and the career flag and icon type are toggled in place of the skill widgets.
        /// </summary>
        public bool m_bIsCurMember;
        private TankMemberData m_data;
        public UISprite m_Icon;
        public UISprite m_BG;
        public UILabel m_Career;
        public UILabel m_Level;
        public UISprite m_Qulity;
        public UISprite m_QFlag;
        public UILabel m_IName;
        public UISprite m_Skill1;
        public UISprite m_Skill2;
        public UISprite m_Skill3;
        public GameObject m_LevelName;
        public GameObject m_SkillBg1;
        public GameObject m_SkillBg2;
        public GameObject m_SkillBg3;
        public UISprite m_Select;
        public UISprite m_IconType;
        public UIImageButton m_WearButton;
        public UIImageButton m_UnWearButton;
        public UISprite m_CareerFlag;
        public UILabel m_CareerTitle;
        /// <summary>
        /// The same literal is used for the placeholder icon in InitCurData and for the test in
        /// RefreshIcon.
        /// </summary>
        public const string ICON_BACKGROUND = "Member0";
        /// <summary>
        /// Last value passed to SetPressed. RefreshBackGround reads it.
        /// </summary>
        private bool m_IsPressed;

        /// <summary>
        /// Lets a current-member slot show its empty state before any member is assigned.
        /// </summary>
        private void Awake()
        {
            if (this.m_bIsCurMember)
            {
                this.InitCurData();
                this.Refresh();
            }
        }

        /// <summary>
        /// Hides the labels and quality widgets for an empty entry, leaving the icon visible. A
        /// current slot shows its career flag in place of the type icon, and a list entry hides all
        /// three skill icons and their backgrounds.
        /// </summary>
        private void DisAbleAll()
        {
            this.m_Career.gameObject.SetActive(false);
            this.m_Level.gameObject.SetActive(false);
            this.m_IName.gameObject.SetActive(false);
            this.m_LevelName.SetActive(false);
            if (this.m_Qulity)
            {
                this.m_Qulity.gameObject.SetActive(false);
            }
            if (this.m_QFlag)
            {
                this.m_QFlag.gameObject.SetActive(false);
            }
            if (this.m_bIsCurMember)
            {
                if (this.m_CareerFlag)
                {
                    this.m_CareerFlag.gameObject.SetActive(true);
                }
                this.m_IconType.gameObject.SetActive(false);
            }
            else
            {
                this.m_Skill1.gameObject.SetActive(false);
                this.m_Skill2.gameObject.SetActive(false);
                this.m_Skill3.gameObject.SetActive(false);
                this.m_SkillBg1.gameObject.SetActive(false);
                this.m_SkillBg2.gameObject.SetActive(false);
                this.m_SkillBg3.gameObject.SetActive(false);
            }
            if (this.m_CareerTitle)
            {
                this.m_CareerTitle.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Undoes DisAbleAll and also makes the icon visible. The skill widgets are shown only for
        /// list entries that have m_Skill1 assigned, and individual skills are then hidden again by
        /// RefreshSkill.
        /// </summary>
        private void ActiveAll()
        {
            this.m_Icon.gameObject.SetActive(true);
            this.m_Career.gameObject.SetActive(true);
            this.m_Level.gameObject.SetActive(true);
            if (this.m_Qulity)
            {
                this.m_Qulity.gameObject.SetActive(true);
            }
            this.m_IName.gameObject.SetActive(true);
            this.m_LevelName.SetActive(true);
            if (this.m_IconType)
            {
                this.m_IconType.gameObject.SetActive(true);
            }
            if (!this.m_bIsCurMember)
            {
                if (this.m_Skill1)
                {
                    this.m_Skill1.gameObject.SetActive(true);
                    this.m_Skill2.gameObject.SetActive(true);
                    this.m_Skill3.gameObject.SetActive(true);
                    this.m_SkillBg1.gameObject.SetActive(true);
                    this.m_SkillBg2.gameObject.SetActive(true);
                    this.m_SkillBg3.gameObject.SetActive(true);
                }
            }
            else
            {
                if (this.m_CareerFlag)
                {
                    this.m_CareerFlag.gameObject.SetActive(false);
                }
                if (this.m_CareerTitle)
                {
                    this.m_CareerTitle.gameObject.SetActive(true);
                }
                this.m_IconType.gameObject.SetActive(true);
            }
        }

        public UISprite GetIcon()
        {
            return this.m_Icon;
        }

        /// <summary>
        /// Current slots create their placeholder lazily, so callers get non-null data for them. A
        /// list entry returns null until Init is called.
        /// </summary>
        public TankMemberData GetData()
        {
            if ((this.m_data == null) && this.m_bIsCurMember)
            {
                this.InitCurData();
            }
            return this.m_data;
        }

        public UISprite GetQulity()
        {
            return this.m_Qulity;
        }

        public void Init(TankMemberData data)
        {
            this.m_data = data;
            this.Refresh();
        }

        public void Release()
        {
            this.m_data = null;
        }

        /// <summary>
        /// Builds placeholder data with an empty item id and the placeholder icon. The career comes
        /// from the last character of the GameObject's name, so a slot named "Slot2" gets career 2.
        /// A name not ending in a digit makes uint.Parse throw.
        /// </summary>
        public void InitCurData()
        {
            if (this.m_data == null)
            {
                this.m_data = new TankMemberData();
                this.m_data.m_ItemID = string.Empty;
                this.m_data.m_Icon = "Member0";
                this.m_data.m_Quality = 0;
                string s = base.name.Substring(base.name.Length - 1, 1);
                uint num = uint.Parse(s);
                this.m_data.m_Career = num;
            }
        }

        /// <summary>
        /// Appends "_Down" while pressed and strips everything from the first underscore when
        /// released. For example, "Frame" becomes "Frame_Down" and then "Frame" again. A base name
        /// that already contains an underscore is treated as already pressed.
        /// </summary>
        public void RefreshBackGround()
        {
            if (this.m_BG)
            {
                if (this.m_IsPressed)
                {
                    if (!this.m_BG.spriteName.Contains("_"))
                    {
                        UISprite local1 = this.m_BG;
                        local1.spriteName = local1.spriteName + "_Down";
                    }
                }
                else if (this.m_BG.spriteName.Contains("_"))
                {
                    int num = this.m_BG.spriteName.IndexOf("_");
                    this.m_BG.spriteName = this.m_BG.spriteName.Substring(0, num);
                }
            }
        }

        public void RefreshCareer()
        {
            if (this.m_Career)
            {
                this.m_Career.text = TankMemberUntil.GetCareerStr(this.m_data.m_Career);
            }
            if (this.m_IconType)
            {
                this.m_IconType.spriteName = TankMemberUntil.GetCareerIcon(this.m_data.m_Career);
            }
        }

        public void RefreshIcon()
        {
            string spriteName = this.m_data.m_Icon;
            if (this.m_Icon)
            {
                this.m_Icon.spriteName = spriteName;
                // For the placeholder, a fixed sprite is shown and the detail widgets are hidden.
                if (spriteName.Equals("Member0"))
                {
                    this.m_Icon.spriteName = "11111";
                    this.m_Icon.MakePixelPerfect();
                    this.DisAbleAll();
                }
                else
                {
                    this.m_Icon.MakePixelPerfect();
                    this.ActiveAll();
                }
                // Only the icon's z is set, to -2.5. Its x and y positions are kept.
                this.m_Icon.transform.localPosition = new Vector3(this.m_Icon.transform.localPosition.x, this.m_Icon.transform.localPosition.y, -2.5f);
            }
        }

        public void RefreshLevel()
        {
            if (this.m_Level)
            {
                this.m_Level.text = this.m_data.m_Level + string.Empty;
            }
        }

        public void RefreshName()
        {
            if (this.m_IName)
            {
                this.m_IName.text = this.m_data.m_Name;
                this.m_IName.color = TankMemberUntil.GetColorForQuality(this.m_data.m_Quality);
            }
        }

        /// <summary>
        /// Encodes ordering into the GameObject name. A selected member gets 100000000 plus its
        /// career. An unselected one gets 200000000 plus 1000000 times (4 − quality), plus 10000
        /// times (99 − level), plus its career. For example, quality 2, level 10 and career 3 give
        /// 202890003. Within quality 0–4 and level 1–99, selected entries get smaller names, and
        /// higher quality and level give smaller names.
        /// </summary>
        public void RrefreshObjectName()
        {
            int num = 200000000;
            if (this.m_data.m_Select)
            {
                num = 100000000;
            }
            if (this.m_data.m_Select)
            {
                num += (int) this.m_data.m_Career;
            }
            else
            {
                num += 0xf4240 * (4 - ((int) this.m_data.m_Quality));
                num += 0x2710 * (0x63 - ((int) this.m_data.m_Level));
                num += (int) this.m_data.m_Career;
            }
            base.gameObject.name = num.ToString();
        }

        public void RrefreshSelect()
        {
            if (this.m_Select)
            {
                this.m_Select.gameObject.SetActive(this.m_data.m_Select);
            }
        }

        public void Refresh()
        {
            if (this.m_data != null)
            {
                this.RefreshIcon();
                this.RefreshName();
                this.RefreshQuality();
                this.RefreshCareer();
                this.RefreshLevel();
                this.RefreshSkill();
                this.RrefreshSelect();
            }
        }

        public void RefreshQuality()
        {
            if (this.m_Qulity)
            {
                this.m_Qulity.spriteName = string.Empty + this.m_data.m_Quality;
            }
            if (this.m_QFlag)
            {
                if (this.m_data.m_Quality == 0)
                {
                    this.m_QFlag.gameObject.SetActive(false);
                }
                else
                {
                    this.m_QFlag.gameObject.SetActive(true);
                    this.m_QFlag.spriteName = "Q" + this.m_data.m_Quality;
                    this.m_QFlag.MakePixelPerfect();
                }
            }
        }

        /// <summary>
        /// Shows one skill icon and background for each of the first three skills and hides the
        /// unused slots. Any skills beyond three are not drawn. Current slots and entries without
        /// m_Skill1 are skipped.
        /// </summary>
        public void RefreshSkill()
        {
            if (!this.m_bIsCurMember)
            {
                if (!this.m_Skill1)
                {
                    return;
                }
                if ((this.m_data.m_Skills == null) || (this.m_data.m_Skills.Length == 0))
                {
                    this.m_Skill1.gameObject.SetActive(false);
                    this.m_Skill2.gameObject.SetActive(false);
                    this.m_Skill3.gameObject.SetActive(false);
                    this.m_SkillBg1.gameObject.SetActive(false);
                    this.m_SkillBg2.gameObject.SetActive(false);
                    this.m_SkillBg3.gameObject.SetActive(false);
                }
                else if (this.m_data.m_Skills.Length >= 1)
                {
                    this.m_Skill1.gameObject.SetActive(true);
                    this.m_SkillBg1.gameObject.SetActive(true);
                    this.m_Skill1.spriteName = this.m_data.m_Skills[0].m_Icon + string.Empty;
                    if (this.m_data.m_Skills.Length >= 2)
                    {
                        this.m_Skill2.gameObject.SetActive(true);
                        this.m_SkillBg2.gameObject.SetActive(true);
                        this.m_Skill2.spriteName = this.m_data.m_Skills[1].m_Icon + string.Empty;
                    }
                    else
                    {
                        this.m_Skill2.gameObject.SetActive(false);
                        this.m_SkillBg2.gameObject.SetActive(false);
                    }
                    if (this.m_data.m_Skills.Length >= 3)
                    {
                        this.m_Skill3.gameObject.SetActive(true);
                        this.m_SkillBg3.gameObject.SetActive(true);
                        this.m_Skill3.spriteName = this.m_data.m_Skills[2].m_Icon + string.Empty;
                    }
                    else
                    {
                        this.m_Skill3.gameObject.SetActive(false);
                        this.m_SkillBg3.gameObject.SetActive(false);
                    }
                }
            }
        }

        public void RefrenWearButton()
        {
            if (this.m_data.m_ItemID.Equals(string.Empty))
            {
                return;
            }
        }

        /// <summary>
        /// The flag is stored even without data, but the background is only updated once data
        /// exists.
        /// </summary>
        public void SetPressed(bool isPressed)
        {
            this.m_IsPressed = isPressed;
            if (this.m_data != null)
            {
                this.RefreshBackGround();
            }
        }
    }
}
