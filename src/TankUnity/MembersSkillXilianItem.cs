/*
 * One row of the top wash list, showing an owned skill of the current member with its name,
 * description and, for active skills, the wash price. Init reads the skill data and price from
 * MembersDataPool and shares selection state with MembersSkillXilianPanel. While no skill is
 * selected, the first active row to be initialised claims the selection and fills the panel's
 * bottom list. Clicking the row reselects it through the panel, clicking the icon opens the skill
 * detail, and the wash button starts the panel's confirm step with this row's skill id and price.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 中间洗练面板整体控制面板
    /// </summary>
    public class MembersSkillXilianItem : MonoBehaviour
    {
        UISprite mBackground;
        UILabel mConsume;
        UILabel mConsumeValue;
        UILabel mDetail;
        UISprite mIcon;
        UISprite mIconBg;
        /// <summary>
        /// 货币类型，数值货币
        /// </summary>
        UISprite mMoneyType;
        /// <summary>
        /// 名字
        /// </summary>
        UILabel mName;
        /// <summary>
        /// 被动技能时的标志
        /// </summary>
        UILabel mNoXiLian;
        Transform mXilianButton;

        /// <summary>
        /// 技能tips按钮 
        /// </summary>
        Transform mSkillTipsButton;
        /// <summary>
        /// Public so that the panel can find this row's skill when it highlights a selection.
        /// </summary>
        public uint mSkillId;
        int mPrice;
        MemberSkillData mData;
        uint mType;
        uint m_Index;
        uint mLevel;//没啥作用，就是拿模板数据
        /// <summary>
        /// Every child is looked up by name, and the icon also serves as the tips button.
        /// </summary>
        void Awake()
        {
            mBackground = transform.FindChild("Background").GetComponent<UISprite>();
            mConsume = transform.FindChild("Consume").GetComponent<UILabel>();
            mConsumeValue = transform.FindChild("ConsumeValue").GetComponent<UILabel>();
            mDetail = transform.FindChild("Detail").GetComponent<UILabel>();
            mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
            mIconBg = transform.FindChild("IconBg").GetComponent<UISprite>();
            mMoneyType = transform.FindChild("MoneyType").GetComponent<UISprite>();
            mName = transform.FindChild("Name").GetComponent<UILabel>();
            mNoXiLian = transform.FindChild("NoXiLian").GetComponent<UILabel>();
            mXilianButton = transform.FindChild("XilianButton");
            mSkillTipsButton = mIcon.gameObject.transform;
        }

        /// <summary>
        /// 根据技能TCmSkill进行初始化
        /// </summary>
        /// <param name="info"></param>
        public void Init(PROTO_MEMBER.TCltMemberSkill info)
        {
            // These fields are stored before the data check, so a skill without data still keeps
            // its id, index and level for clicks.
            mLevel = info.SkillLevel;
            m_Index = info.Index;
            mSkillId = info.SkillID;
            mData = MembersDataPool.Pool().GetSkillData((int)info.SkillID, (int)info.SkillLevel);
            if (mData != null)
            {
                // The price depends only on the current member's StdID and AdvCount, so every
                // active row of one member shows the same price.
                mPrice = MembersDataPool.Pool().GetMemberSkillConsumeMoney(MembersSkillXilianPanel.sMembersSkillXilianPanel.GetCurrentMemberInfo().StdID.ToString(), MembersSkillXilianPanel.sMembersSkillXilianPanel.GetCurrentMemberInfo().AdvCount);
                // The sprite name is skill followed by the icon number; for example, icon 12 gives
                // skill12.
                mIcon.spriteName = string.Format("skill{0}", mData.m_Icon);
                mType = info.SkillType;
                // SkillType 0 is treated as passive: the wash button is hidden, no price is shown
                // and the no-wash mark is shown.
                if (info.SkillType == 0)
                {//被动技能
                    // Text uses colour markup, [FFE954] for passive rows and [8FBE72] or [C1C1C1]
                    // for active ones. Line breaks are removed from the description.
                    mName.text = string.Format("[FFE954]{0}[-]", mData.m_Name);
                    string mDes = string.Format("[FFE954]{0}[-]", mData.m_Des);
                    mDes = mDes.Replace("\n", string.Empty);
                    mDetail.text = mDes;
                    mXilianButton.gameObject.SetActive(false);
                    mNoXiLian.gameObject.SetActive(true);
                    mConsume.text = string.Empty; 
                    mConsumeValue.text = string.Empty;
                    mMoneyType.gameObject.SetActive(false);
                }
                else
                {
                    mName.text = string.Format("[8FBE72]{0}[-]", mData.m_Name);
                    string mDes = string.Format("[C1C1C1]{0}[-]", mData.m_Des);
                    mDes = mDes.Replace("\n", string.Empty);
                    mDetail.text = mDes;
                    mXilianButton.gameObject.SetActive(true);
                    mNoXiLian.gameObject.SetActive(false);
                    mConsume.text = Str.L("消耗");
                    mConsumeValue.text = string.Format("{0}", mPrice.ToString());
                    mMoneyType.gameObject.SetActive(true);
                    // A row claims the selection when it is already the selected skill or when
                    // nothing is selected (0). Example: for rows passive A, active B and active C
                    // with selection 0, B is highlighted, becomes selected and builds the bottom
                    // list, and C then gets the plain background.
                    if (MembersSkillXilianPanel.sMembersSkillXilianPanel.mCurrentSelectSkillItemId==mSkillId||
                        MembersSkillXilianPanel.sMembersSkillXilianPanel.mCurrentSelectSkillItemId==0)  
                    {
                        mBackground.spriteName = "3_SkillResetItemBgUp";
                        MembersSkillXilianPanel.sMembersSkillXilianPanel.mCurrentSelectSkillItemId = mSkillId;
                        MembersSkillXilianPanel.sMembersSkillXilianPanel.mCurrentSelectSkillBaseType = mType;
                        MembersSkillXilianPanel.sMembersSkillXilianPanel.InitSkillsList(info.Index,mLevel);
                    }
                    else
                    {
                        mBackground.spriteName = "3_SkillResetItemBG";
                    }
                }
            }
        }

        void Start()
        {
            UIEventListener lis = UIEventListener.Get(mXilianButton.gameObject);
            lis.onClick = OnClickXiLian;

            lis = UIEventListener.Get(mSkillTipsButton.gameObject);
            lis.onClick = OnClickSkillTips;
        }

        void OnClickXiLian(GameObject g)
        {
            // skillOne is checked before the confirm step opens. At zero or below, an error is
            // shown and nothing else happens.
            if (GlobalConfig.skillOne <= 0)
            {
                PlayerController.ShowErrorPanel("每日最多10次", true);
                return;
            }
            MembersSkillXilianPanel.sMembersSkillXilianPanel.ShowSecondConfirm(mSkillId, mPrice);
        }

        void OnClickSkillTips(GameObject g)
        {
            // mData is null before Init runs, and also when the skill had no data.
            MemberSkillDetail.sMemberSkillDetail.Init(mData);
        }

        void OnClick()
        {
            // Passes this row's type, so a click on a passive row only updates the panel's base
            // type.
            MembersSkillXilianPanel.sMembersSkillXilianPanel.RefreshSelectedIdenfy(mSkillId,mType,m_Index,mLevel);
        }
    }
}
