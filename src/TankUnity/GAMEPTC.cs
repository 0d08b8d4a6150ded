/*
 * Holds the chat screen's command numbers as plain integers fixed here, so they must stay equal to
 * the GameMessageEvent values named beside them.
 */
namespace TankUnity
{
    /// <summary>
    /// 聊天界面的本地命令（GameMessageEvent 的值）。
    /// </summary>
    public class GAMEPTC
    {
        public enum UI_VALUE
        {
            UI_DYSELECT = 59,           // UI_Depot_Chat_ShowChannle：打开、关闭频道选择
            UI_MSGTYPESELECT = 70,      // UI_Depot_Chat_ClickChannleItem：选中一个频道
            UI_MSITSELECT = 211,        // UI_Lable_Message：一条文字提示
        }
    }
}
