namespace TankUnity
{
    /// <summary>
    /// 补给油料的领取按钮：与军衔奖励的领取按钮一样，有可领取的一项时（OnActivityUIRefresh 填了 id 和
    /// type）领取它。
    /// </summary>
    public class OnClickActivityAddFule : OnClickActivityGetJunXianAward
    {
    }
}
