/*
 * Names the message type that carries the task screen's messages.
 */
namespace TankUnity
{
    /// <summary>
    /// 界面消息的大类（MessageObject.mType）：任务界面的消息是游戏内的界面消息（1002）。
    /// </summary>
    public enum MessageMainType
    {
        MSG_MAINTYPE_TASK = (int)GameMessageType.Game_UI_Message,
    }
}
