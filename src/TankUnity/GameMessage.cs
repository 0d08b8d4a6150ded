/*
 * Collects the activity screen's message type and commands, each cast from GameMessageType or
 * GameMessageEvent so they stay equal to those enums, plus the protocol family number used when
 * requesting roulette information.
 */
namespace TankUnity
{
    /// <summary>
    /// 活动界面的消息：类型是界面消息（1002），命令是 GameMessageEvent 的值；
    /// 轮盘信息的请求发往车库服务器的轮盘协议族（66）。
    /// </summary>
    public static class GameMessage
    {
        public const int EMESSAGE_DEPOT_LOGIC_ROULETTE_INFO = 66;

        public enum MessageType
        {
            /// <summary>
            /// Activity messages travel as ordinary UI messages; only the command tells them apart.
            /// </summary>
            TANKINFO_MESSAGE = (int)GameMessageType.Game_UI_Message,
        }

        public enum MessageCMD
        {
            TANKINFO_RESULT = (int)GameMessageEvent.UI_Lable_Message,            //提示文字
            ACTIVITY_OPEN = (int)GameMessageEvent.UI_Activity_Type_Init,         //打开活动界面（OpenActivityData）
            ACTIVITY_TYPE_SELECTED = (int)GameMessageEvent.UI_Activity_Type_Update, //选中一个活动页签（ActiveType）
            ACTIVITY_TYPE_5 = (int)GameMessageEvent.UI_Activity_Notice_Item_Update, //选中一条公告（ActiveInfo）
            ACTIVE_DRAW = (int)GameMessageEvent.UI_Activity_Draw_Handle,
            GIFT_DRAW = (int)GameMessageEvent.UI_Activity_GiftDraw_Handle,
            UC_ACTIVITY_OPEN = (int)GameMessageEvent.UI_Activity_UCInfo,
            UC_ACTIVITY_GET_SUCCESS = (int)GameMessageEvent.UI_Activity_UCGetAwardResult,
        }
    }
}
