namespace TankUnity
{
    /// <summary>
    /// 向导界面里新手战斗一页的"跳过"按钮（旁边是进入新手战斗的 OnClickToGuideDitu）：和返回按钮一样关闭向导。
    /// </summary>
    public class OnClickCloseGuide : OnClickGuideClose
    {
    }
}
