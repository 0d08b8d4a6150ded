/*
 * Shows the result of a skill wash for confirmation, with the skill of SkillId1 on the left and
 * SkillId2 on the right, and fades the panel in each time it is enabled. Init must run with a
 * TSM_MEMBER_SKILL_WASH message before the change button is used, since the confirm message copies
 * its fields. Confirming sends TCM_MEMBER_SKILL_WASH_AFFIRM as an MT_Member room message, and
 * giving up only closes. Both paths first lower the GlobalConfig.skillOne counter and save it to
 * PlayerPrefs.
 */
using PROTO_MEMBER;
using UnityEngine;

namespace TankUnity
{
    public class MembersSkillChangePanel : MonoBehaviour
    {
        public GameObject mCloseButton;
        public GameObject mGiveUpButton;
        public GameObject mChangeButton;

        public UILabel mLeftName;
        public UILabel mLeftDetail;
        public UISprite mLeftIcon;

        public UILabel mRightName;
        public UILabel mRightDetail;
        public UISprite mRightIcon;

        public UILabel mTips;

        private TSM_MEMBER_SKILL_WASH mInfo;

        private bool showEffect;

        private UIPanel mPanel;

        private void Awake()
        {
            // Cached here because Awake precedes OnEnable, which already sets the panel's alpha.
            mPanel = this.transform.GetComponent<UIPanel>();
        }

        private void Start()
        {
            UIEventListener tListen = UIEventListener.Get(mCloseButton);
            tListen.onClick = OnClickCloseButton;

            tListen = UIEventListener.Get(mGiveUpButton);
            tListen.onClick = OnClickGiveUpButton;

            tListen = UIEventListener.Get(mChangeButton);
            tListen.onClick = OnClickChangeButton;
        }

        private void OnClickCloseButton(GameObject g)
        {
            Close();
        }

        private void OnClickGiveUpButton(GameObject g)
        {
            // The counter is decremented only while positive, so this code never takes it below 0.
            if (GlobalConfig.skillOne > 0)
            {
                GlobalConfig.skillOne--;
                PlayerPrefs.SetInt(GlobalConfig.skill_time_one_num, GlobalConfig.skillOne);
            }
            Close();
        }

        private void OnClickChangeButton(GameObject g)
        {
            TCM_MEMBER_SKILL_WASH_AFFIRM info = new TCM_MEMBER_SKILL_WASH_AFFIRM();
            info.Id = mInfo.Id;
            info.SkillId1 = mInfo.SkillId1;
            info.SkillId2 = mInfo.SkillId2;

            if (GlobalConfig.skillOne > 0)
            {
                GlobalConfig.skillOne--;
                PlayerPrefs.SetInt(GlobalConfig.skill_time_one_num, GlobalConfig.skillOne);
            }

            DepotMessage.SendRoomMessage((int)MessageType.MET_MultiForgeSkillWashOK, (int)MessageType.MT_Member, info);
            Close();
        }

        /// <summary>
        /// Alpha is zeroed on close as well as in OnEnable, so the panel starts transparent when
        /// reopened.
        /// </summary>
        private void Close()
        {
            this.gameObject.SetActive(false);
            mPanel.alpha = 0f;
        }

        void OnEnable()
        {
            showEffect = true;
            mPanel.alpha = 0f;
        }

        private void ShowEffect()
        {
            if (showEffect)
            {
                // Each frame closes the gap to 1 by a deltaTime fraction. At 60 frames per second
                // alpha gains about 1.7% of the remaining gap per frame, so it takes roughly 275
                // frames, about 4.6 seconds, to pass 0.99, where it snaps to 1.
                mPanel.alpha = Mathf.Lerp(mPanel.alpha, 1f, Time.deltaTime);
                if (mPanel.alpha >= 0.99f)
                {
                    mPanel.alpha = 1f;
                    showEffect = false;
                }
            }
        }

        public void Init(PROTO_MEMBER.TSM_MEMBER_SKILL_WASH info )
        {
            mInfo = info;
            // Both skills are looked up at the same level, SkillLV. When data is missing, that
            // side keeps its previous text and icon.
            MemberSkillData tData = MembersDataPool.Pool().GetSkillData((int)info.SkillId1,(int)info.SkillLV);
            if (tData != null)
            {
                mLeftIcon.spriteName = string.Format("skill{0}", tData.m_Icon);
                mLeftName.text = string.Format("[C1C1C1]{0}[-]", tData.m_Name);
                string tDes = string.Format("[C1C1C1]{0}[-]", tData.m_Des);
                // The description is wrapped in an NGUI color tag, and its line breaks are removed
                // so it stays on one line.
                tDes = tDes.Replace("\n", string.Empty);
                mLeftDetail.text = tDes;
            }

            tData = MembersDataPool.Pool().GetSkillData((int)info.SkillId2, (int)info.SkillLV);
            if (tData != null)
            {
                mRightIcon.spriteName = string.Format("skill{0}", tData.m_Icon);
                mRightName.text = string.Format("[C1C1C1]{0}[-]", tData.m_Name);
                string tDes = string.Format("[C1C1C1]{0}[-]", tData.m_Des);
                tDes = tDes.Replace("\n", string.Empty);
                mRightDetail.text = tDes;
            }

            mTips.text = string.Format("[19DA3D]{0}[-]",Str.L("放弃使用新技能，洗练消耗的钻石不退回"));
        }

        private void Update()
        {
            ShowEffect();
        }
    }
}
