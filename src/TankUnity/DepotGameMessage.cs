/*
 * Has the same value as CommandId.PlayerTank, since both are GameMessageEvent.UI_Lable_Message.
 */
namespace TankUnity
{
    /// <summary>
    /// 车库里发给界面的消息号：GetItemByID 是提示文字（领奖失败时的错误）。
    /// </summary>
    public static class DepotGameMessage
    {
        public const int GetItemByID = (int)GameMessageEvent.UI_Lable_Message;
    }
}
