/*
 * Ties the tank info screen's two local commands to GameMessageEvent members, so their numbers
 * follow whatever values those members have.
 */
namespace TankUnity
{
    /// <summary>
    /// 坦克详细信息界面（UITankInfo，InfoPanelUI）的本地消息命令（GameMessageEvent 的值）。
    /// </summary>
    public enum ENUM_MobileMessage
    {
        EMESSAGE_ID_REFRESH_TOPUPGRADE_DATA = GameMessageEvent.UI_InfoPanel_EvolutionUpdate,    //升阶后刷新升阶加成的属性
        EMESSAGE_ID_FRESH_TANKPROP = GameMessageEvent.UI_InfoPanel_EvolutionDisplay,            //显示一辆坦克（mObj 战车ID）的属性与升阶
    }
}
