/*
 * One candidate row in the bottom wash list. Init stores a skill's data and shows its icon, and
 * clicking the icon opens the skill detail with that data.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 中间洗练面板整体控制面板
    /// </summary>
    public class MembersSkillsItem : MonoBehaviour
    {
        UISprite mIcon;
        UISprite mIconBg;
        /// <summary>
        /// 技能tips按钮 
        /// </summary>
        Transform mIconTipsButton;

        MemberSkillData mData;
        void Awake()
        {
            mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
            mIconBg = transform.FindChild("IconBg").GetComponent<UISprite>();
            mIconTipsButton = mIcon.gameObject.transform;
        }

        /// <summary>
        /// 根据技能TCmSkill进行初始化
        /// </summary>
        /// <param name="info"></param>
        public void Init(MemberSkillData data)
        {
            mData = data;
            // The icon sprite is skill followed by the icon number, the same as in the top rows.
            mIcon.spriteName = string.Format("skill{0}",data.m_Icon);
        }

        void Start()
        {
            UIEventListener lis = UIEventListener.Get(mIconTipsButton.gameObject);
            lis.onClick = OnClickSkillTips;
        }

        void OnClickSkillTips(GameObject g)
        {
            Debug.Log("click");
            // Opens the detail with whatever data the last Init stored.
            MemberSkillDetail.sMemberSkillDetail.Init(mData);
        }
    }
}
