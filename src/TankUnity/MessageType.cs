/*
 * Gives names to message type and command numbers; many names share one value, so receivers must
 * tell messages apart by mCmd.
 */
namespace TankUnity
{
    /// <summary>
    /// 消息的类型（MessageObject.mType）。界面消息是本地类型，命令号取 GameMessageEvent；
    /// 发往车库服务器的消息类型就是协议族号（见 TankNetProtocolDefine）。
    /// </summary>
    public static class MessageType
    {
        //本地：登录界面
        public const int RESPONSE_LOGIN = (int)GameMessageType.Game_UI_Message;

        //本地：游戏数据与界面的更新
        public const int UI_Depot = (int)GameMessageType.Game_UI_Message;
        /// <summary>
        /// These equal the same local type as RESPONSE_LOGIN and UI_Depot, so a handler that
        /// matches any one of them also receives the others' messages.
        /// </summary>
        public const int DEPOTUI = (int)GameMessageType.Game_UI_Message;
        public const int ACTIVITY = (int)GameMessageType.Game_UI_Message;
        public const int MT_RES = (int)GameMessageType.Game_UI_Message;
        public const int MT_UI_LOGIC = (int)GameMessageType.Game_UI_Message;
        public const int Message_TankPaintDetail = (int)GameMessageType.Game_UI_Message;

        //成员选择界面（GameMessageEvent）
        public const int MET_OpenUpDateSelectMembersUI = (int)GameMessageEvent.UI_Member_OpenMemberSelect;
        public const int MET_UpDateMemeberSelect = (int)GameMessageEvent.UI_Member_UpDate_MemberSelect;
        public const int MET_CloseUpDateSelectMembersUI = (int)GameMessageEvent.UI_Member_close_MemberSelect;

        //车库服务器：成员 PROTO_MEMBER
        public const int TYPE_MEMBER = 40;
        /// <summary>
        /// Equal to TYPE_MEMBER; both name the one member family.
        /// </summary>
        public const int MT_Member = 40;
        /// <summary>
        /// A command within the member family, not a type: pair it with MT_Member as mCmd.
        /// </summary>
        public const int MET_MultiForgeSkillWashOK = 10;    //TCM_MEMBER_SKILL_WASH_AFFIRM (40, 10)

        //车库服务器：轮盘 PROTO_ROULETTE
        public const int REQUEST_DEPOT = 66;
        public const int CONNECTION = 66;
    }
}
