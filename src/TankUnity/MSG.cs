/*
 * Keeps the old member screen's message numbers in three nested enums. The local values are casts
 * of GameMessageType and GameMessageEvent, so they follow those enums on rebuild; the member
 * family number 40 is a literal.
 */
namespace TankUnity
{
    /// <summary>
    /// 旧成员界面（OnMemberUpdate）用的消息号：发往车库服务器的是协议族与命令号，留在客户端的是
    /// 界面消息（1002）与 GameMessageEvent 的命令号。
    /// </summary>
    public static class MSG
    {
        public enum MSG_COMPONENT
        {
            MSG_COMPONENT_ACTION = 0,                   //TCM_MEMBER_SELECT 的命令号 (40, 0)
            MSG_COMPONENT_GAME = (int)GameMessageType.Game_UI_Message,    //本地界面消息
        }

        public enum TCM_Depot
        {
            TCM_Depot_MEMBER_SELECT = 40,               //成员协议族 PROTO_MEMBER
        }

        public enum TMsgGameCmd
        {
            TMsgGame_DepotMemberCurIn = (int)GameMessageEvent.UI_Member_Press,      //详情显示的成员，卡片按下
            TMsgGame_DepotMemberCurOut = (int)GameMessageEvent.UI_Member_Release,   //不再显示的成员，卡片抬起
        }
    }
}
