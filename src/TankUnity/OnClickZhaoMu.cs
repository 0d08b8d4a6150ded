/*
 * The daily limit checks run first and return before anything is sent. The free flag then comes
 * from the pool's free-recruit record for this recruit type, and the request goes to the depot as
 * MEMBER_RECRUIT.
 */
using UnityEngine;
using PROTO_MEMBER;

namespace TankUnity
{
    /// <summary>
    /// 旧成员界面招募面板（MemberZhaoMuPanel）的招募按钮：普通、精英或十连招募（TCM_MEMBER_RECRUIT，
    /// 结果由服务器的 TSM_MEMBER_RECRUIT_RETURN 显示）。还有免费次数且不在冷却中时免费招募；精英与
    /// 十连每天有次数限制，用完时只提示，同新招募界面的 MemberZhaomuItemUI。
    /// </summary>
    public class OnClickZhaoMu : MonoBehaviour
    {
        public Click_ZhaoMu_Type m_Type;

        void OnClick()
        {
            if (m_Type == Click_ZhaoMu_Type.JINGYING && GlobalConfig.bujiOne <= 0)
            {
                PlayerController.ShowErrorPanel("每日最多10次", true);
                return;
            }
            if (m_Type == Click_ZhaoMu_Type.SHILIAN && GlobalConfig.bujiTen <= 0)
            {
                PlayerController.ShowErrorPanel("每日最多2次", true);
                return;
            }
            // The recruit type's numeric value is also the index into mRecuritFreeDatas, so the
            // enum order must match that array.
            TSM_MEMBER_RECRUIT_FREE lFree = MembersDataPool.Pool().mRecuritFreeDatas[(int)m_Type];
            TCM_MEMBER_RECRUIT sSend = new TCM_MEMBER_RECRUIT();
            sSend.RecruitType = (uint)m_Type;
            // Free needs a record, no remaining cooldown and uses left; for example, UsedCount 1
            // with MaxCount 1 sends a paid recruit.
            sSend.Free = lFree != null && lFree.TimeOut == 0 && lFree.UsedCount < lFree.MaxCount;
            MessageObject msg = new MessageObject();
            msg.mCmd = (int)DepotCmd.MEMBER_RECRUIT;
            msg.mType = (int)MessageType.TYPE_MEMBER;
            msg.mObj = sSend;
            GameManager.SendMessage(SendType.Send_Depot, msg);
        }
    }
}
