/*
 * Confirm step for washing one skill. Init fills the cost text and remembers the member and skill
 * ids. Confirm sends those ids as a wash request and hides the panel, while Cancel only hides it.
 */
using UnityEngine;
namespace TankUnity
{
    /// <summary>
    /// 洗练的二次确认
    /// </summary>
    public class MembersSkillXilianSecondConfirm : MonoBehaviour
    {
        public GameObject mConfirm;
        public GameObject mCancle;
        public UILabel mTitle;
        public UILabel mDetail;
        string memberid;
        uint skillid;
        // Use this for initialization
        void Start()
        {
            UIEventListener lis = UIEventListener.Get(mConfirm);
            lis.onClick = OnClickConfirm;

            lis = UIEventListener.Get(mCancle);
            lis.onClick = OnClickCancle;
            mTitle.text = Str.L("注意!");
        }

        void OnClickConfirm(GameObject g)
        {
            PROTO_MEMBER.TCM_MEMBER_SKILL_WASH mInfo = new PROTO_MEMBER.TCM_MEMBER_SKILL_WASH();
            // Uses the ids stored by the most recent Init call.
            mInfo.Id = memberid;
            mInfo.SkillId = skillid;
            DepotMessage.SendRoomMessage((short)MemberMessageID.CM_MEMBER_SKILL_WASH, (short)CGPacketType.EN_MEMBER, mInfo);
            this.gameObject.SetActive(false);
        }


        void OnClickCancle(GameObject g)
        {
            this.gameObject.SetActive(false);
        }


        public void Init(int price, string tMemberId, uint tSkillid)
        {
            string mText = Str.L("洗练技能需要消耗X钻石,并且当前技能会被替换,是否确定洗练当前技能?");
            // Every X in the localized text is replaced with the price; for example, price 50 puts
            // 50 in its place.
            mText = mText.Replace("X", price.ToString());
            mDetail.text = mText;
            memberid = tMemberId;
            skillid = tSkillid;
        }
    }
}
