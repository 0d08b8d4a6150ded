/*
 * Lists the commands LoginManager sends to the login screen, each an int taken from
 * GameMessageEvent, so the screen can switch on either enum.
 */
namespace TankUnity
{
    /// <summary>
    /// LoginManager 发给登录界面（MessageType.RESPONSE_LOGIN）的命令，值取 GameMessageEvent。
    /// </summary>
    public enum LoginBackCommand
    {
        GAME_SERVER_LIST = (int)GameMessageEvent.UI_Login_ServerList,            //服务器列表
        FreshServersList = (int)GameMessageEvent.UI_Login_ServerListRefresh,     //刷新服务器列表
        RefreshLastServerIndex = (int)GameMessageEvent.UI_Login_DisplayServerList, //显示上次选择的服务器
    }
}
