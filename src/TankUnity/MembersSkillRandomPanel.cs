/*
 * Plays a spin over the candidate skill icons of a TSM_MEMBER_SKILL_WASH message, then hands the
 * message on to MembersSkillChangePanel. Init builds the icon list and step count, and Update
 * advances RotateEffect each frame; each step shows the next icon on one sprite, with a growing
 * delay between steps. After the last step, which lands on SkillId2's icon when it has one, the
 * panel waits two seconds, hides itself and opens the change panel.
 */
using PROTO_MEMBER;
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    public class MembersSkillRandomPanel : MonoBehaviour
    {
        public GameObject mCloseButton;
        public GameObject mChangeSkillpanel;

        MembersSkillChangePanel mMembersSkillChangePanel;

        private int mCurrentCircle;         // 当前的圈数
        private int mIndex;                 // 当前的高亮的序号
        private bool begeinEffect;          // 表示正在转动
        private int mRotateCircle = -1;     // 转动的圈数
        private int mLastIndex = -1;        // 上一个的序号
        private int mCount = -1;            // 旋转一次的个数
        private List<string> mIconNames = new List<string>();
        private PROTO_MEMBER.TSM_MEMBER_SKILL_WASH mInfo;
        private UISprite mMainSprite;

        private float time;
        private float time1;

        void Start()
        {
            UIEventListener tListen = UIEventListener.Get(mCloseButton);
            tListen.onClick = OnClickCloseButton;
        }

        private void OnClickCloseButton(GameObject g)
        {
            // The list must be cleared here because Init appends to it without clearing it first.
            mIconNames.Clear();
            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// avcout is the skill level for the icon lookup (the reply's SkillLV). Skills with no data
        /// are left out of mIconNames, which shifts the icon indices away from SkillId3.
        /// </summary>
        public void Init(PROTO_MEMBER.TSM_MEMBER_SKILL_WASH info, int avcout)
        {
            mInfo = info;
            // mCount first bounds the loop over SkillId3, then is reset to the number of icons
            // actually found.
            mCount = info.SkillId3.Count;
            int tIndex = -1;                          // 技能所在的序号

            for (int i = 0; i < mCount; i++)
            {
                if (info.SkillId3[i] == info.SkillId2)
                {
                    // Taken before the add, so tIndex is the position SkillId2's icon gets in
                    // mIconNames; it stays -1 if SkillId2 is not in the list.
                    tIndex = mIconNames.Count;
                }

                MemberSkillData tData = MembersDataPool.Pool().GetSkillData((int)info.SkillId3[i], avcout);
                if (tData != null)
                {
                    mIconNames.Add(string.Format("skill{0}", tData.m_Icon));
                }
            }
            mCount = mIconNames.Count;

            if (null == mMainSprite)
            {
                mMainSprite = mMainSprite = base.transform.FindChild("Content/NewMemberSkillsItem1/Icon").GetComponent<UISprite>();
            }

            mMainSprite.spriteName = mIconNames[0];

            // Step count: with 5 icons and tIndex 2 it is 2 + 1 + 15 = 18. Step k shows icon (k -
            // 1) mod 5, so step 18 shows icon 2: three full cycles plus the run-up to the target.
            mRotateCircle = (int)(tIndex + 1 + mCount * 3);
            mLastIndex = -1;
            mIndex = 0;
            mCurrentCircle = 0;

            begeinEffect = true;

            time = 0f;
            time1 = 0f;
        }

        /// <summary>
        /// 技能随机转动
        /// </summary>
        private void RotateEffect()
        {
            if (begeinEffect)
            {
                time += Time.deltaTime;
                if (time >= time1)
                {
                    mCurrentCircle++;
                    time = 0f;
                    // The delay before the next step eases toward 1 second, faster for longer
                    // spins. The first step fires at once because time1 starts at 0.
                    time1 = Mathf.Lerp(time1, 1f, Time.deltaTime * (mRotateCircle / 25f));
                    mMainSprite.spriteName = mIconNames[mIndex % mCount];
                    mLastIndex = mIndex;
                    if (mIndex == mCount - 1)
                    {
                        mIndex = 0;
                    }
                    else
                    {
                        mIndex++;
                    }
                }

                if (mCurrentCircle == mRotateCircle)
                {
                    begeinEffect = false;
                    // ShowChangeSkillPanel is invoked by name, so renaming it breaks this call.
                    this.Invoke("ShowChangeSkillPanel", 2);
                }
            }
        }

        private void ShowChangeSkillPanel()
        {
            // Clears the icons for the next Init and hides the spin panel, then activates the
            // change panel and passes it the same message.
            mIconNames.Clear();
            this.gameObject.SetActive(false);
            if (mChangeSkillpanel != null)
            {
                if (null == mMembersSkillChangePanel)
                {
                    mMembersSkillChangePanel = mChangeSkillpanel.GetComponent<MembersSkillChangePanel>();
                }
                mChangeSkillpanel.SetActive(true);
                mMembersSkillChangePanel.Init(mInfo);
            }
        }

        void Update()
        {
            RotateEffect();
        }
    }
}
