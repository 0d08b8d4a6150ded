namespace TankUnity
{
    /// <summary>
    /// 消息类型的分界。服务器的消息族（2 .. 254）都小于 COMMAND_TYPE_LOCAL，
    /// GameManager.SendMessage 把它们发给服务器；从 COMMAND_TYPE_LOCAL 起的类型只在客户端内部分发。
    /// </summary>
    public class Command
    {
        public enum COMMAND_TYPE_DEFINE
        {
            COMMAND_TYPE_LOCAL = 1000,      //本地消息的起点
            COMMAND_TYPE_LOGIN = 1001,      //登录界面
            COMMAND_TYPE_GAME = 1002,       //游戏数据更新（界面）
        }
    }
}
