namespace TankUnity
{
    /// <summary>
    /// 提示的样式：BubbleCanvas 是一条文字提示（GameMessageEvent UI_Lable_Message）。
    /// </summary>
    public enum BUBBLE
    {
        BubbleCanvas = 211,
    }
}
