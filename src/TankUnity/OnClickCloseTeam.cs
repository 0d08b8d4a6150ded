namespace TankUnity
{
    /// <summary>
    /// 组队界面的关闭按钮：和离开按钮（OnClickExitOrKick）一样，先弹出“确定要退出队伍吗？”的确认框。
    /// </summary>
    public class OnClickCloseTeam : OnClickExitOrKick
    {
    }
}
