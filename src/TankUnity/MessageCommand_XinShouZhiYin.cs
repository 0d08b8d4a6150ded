/*
 * Exposes the guide-step-open event as an int constant for code that sends plain command numbers.
 */
namespace TankUnity
{
    /// <summary>
    /// 新手指引的命令：每一步做完后发的 351（UI_ConsumerGuideStep_Open），指引面板按
    /// ConsumerGuideManager 的当前步骤显示。
    /// </summary>
    public static class MessageCommand_XinShouZhiYin
    {
        public const int TANKUNITY_XINSHOUZHIYIN_KONGZHILIUCTEIE = (int)GameMessageEvent.UI_ConsumerGuideStep_Open;
    }
}
