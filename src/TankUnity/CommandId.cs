/*
 * Each value is taken from GameMessageEvent, so it follows that enum. PlayerTank shares
 * UI_Lable_Message with DepotGameMessage.GetItemByID, and the three sequential-login commands
 * cover closing the award, claiming it and closing the window.
 */
namespace TankUnity
{
    /// <summary>
    /// 通过 DepotMessage.SendGameMessage 发出的界面命令号（GameMessageEvent 的值）。
    /// </summary>
    public enum CommandId
    {
        PlayerTank = (int)GameMessageEvent.UI_Lable_Message,                 //提示文字（坦克过期）
        TaskComplete = (int)GameMessageEvent.UI_SeqLogin_Award_Close,       //连续登录：关闭奖励
        TaskGet = (int)GameMessageEvent.UI_SeqLogin_GetButton_Click,        //连续登录：领取
        NewActivity = (int)GameMessageEvent.UI_SeqLogin_Close,              //连续登录：关闭界面
    }
}
