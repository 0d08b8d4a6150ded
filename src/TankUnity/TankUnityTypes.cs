/*
 * Small data types shared by TankUnity scripts: value-type records for a depot slot and a chat
 * entry, plus enums for recruit clicks, guide steps, UI destinations, message kinds, destruction
 * kinds, fire modes and friend list item kinds.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 仓库格子
    /// </summary>
    public struct CangkuPos
    {
        public string posIndex;
        public string silverPrice;
        public string goldPrice;
    }

    /// <summary>
    /// 聊天消息
    /// </summary>
    public struct ChatMsg
    {
        public int m_IndexId;
        public bool isTips;
        public PROTO_CHAT.TSM_CHAT serverData;
    }

    public enum Click_ZhaoMu_Type
    {
        NORMAL = 0,
        JINGYING = 1,
        SHILIAN = 2,
    }

    public enum ConsumerGuideType
    {
        /// <summary>
        /// Values run from 0 to 12 in declaration order, so the sub-steps 2_1 and 5_1 shift the
        /// later steps; for example, ConsumerGuideStep6 is 8.
        /// </summary>
        ConsumerGuideStepClose = 0,
        ConsumerGuideStep1 = 1,
        ConsumerGuideStep2 = 2,
        ConsumerGuideStep2_1 = 3,
        ConsumerGuideStep3 = 4,
        ConsumerGuideStep4 = 5,
        ConsumerGuideStep5 = 6,
        ConsumerGuideStep5_1 = 7,
        ConsumerGuideStep6 = 8,
        ConsumerGuideStep7 = 9,
        ConsumerGuideStep8 = 10,
        ConsumerGuideStep9 = 11,
        ConsumerGuideStep10 = 12,
    }

    public enum DESTUI_TYPE
    {
        DEFAULT = 0,
        PACKAGE = 1,
        DEPOT = 2,
    }

    public enum DepotMSGType
    {
        COMMON_TYPE = 0,
        STAR_TYPE = 1,
    }

    public enum DestoryType
    {
        DT_Destoryed = 0,
        DT_BreakDown = 1,
        DT_Boom = 2,
    }

    public enum FireType
    {
        /// <summary>
        /// Each name carries its own value as a number prefix; for example, FireType_2_Penhuo is 2.
        /// </summary>
        FireType_0_Common = 0,
        FireType_1_Danjia = 1,
        FireType_2_Penhuo = 2,
        FireType_3_Huopao = 3,
    }

    public enum FriendItemType
    {
        CommonFriend = 0,
        TeamMember = 1,
        TeamAddFriend = 2,
        SearchFriend = 3,
    }
}
