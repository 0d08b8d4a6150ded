/*
 * Gives the depot tip commands as int constants copied from GameMessageEvent values, so senders
 * and DepotMessageController switch on the same integers without casts.
 */
namespace TankUnity
{
    /// <summary>
    /// 车库提示（DepotMessageController）的界面消息命令号（类型 MessageType.DEPOTUI）：
    /// 上升的文字提示、屏幕中间停留的提示、强化星级提示。
    /// </summary>
    public static class DepotUIEnums
    {
        public const int SHOW_MSG_STRENGTH = (int)GameMessageEvent.UI_Lable_ZhanBaoSavePathMessage;     //中间停留的提示（文字）
        public const int SHOW_MSG_STRENGTH1 = (int)GameMessageEvent.UI_Lable_Message;                   //上升的提示（文字）
        public const int SHOW_MSG_STRENGTH2 = (int)GameMessageEvent.UI_Lable_Message_Strength;          //强化星级提示（DepotStrengthMessage）
    }
}
