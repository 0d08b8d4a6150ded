namespace TankUnity
{
    /// <summary>
    /// 消息类型的分界。服务器的消息族（2 .. 254）都小于 COMMAND_TYPE_LOCAL，
    /// GameManager.SendMessage 把它们发给服务器；从这里起的类型（GameMessageType）只在客户端内部分发。
    /// </summary>
    public class Command
    {
        public enum COMMAND_TYPE_DEFINE
        {
            COMMAND_TYPE_LOCAL = (int)GameMessageType.Game_Command_Type_Begin,
        }
    }
}
