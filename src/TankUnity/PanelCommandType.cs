/*
 * Exposes the game message type as an int constant, for comparison with int command codes.
 */
namespace TankUnity
{
    /// <summary>
    /// 面板消息的类型：新手指引面板收的是游戏内的界面消息（1002）。
    /// </summary>
    public static class PanelCommandType
    {
        public const int COMMAND_PANEL_XINSHOUZHIYIN_UI = (int)GameMessageType.Game_UI_Message;
    }
}
