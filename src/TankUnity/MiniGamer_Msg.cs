/*
 * Lists the commands of the local messages that the research screen's tank info panel handles;
 * each member is a GameMessageEvent value, and the mObj each one carries is noted beside it.
 */
namespace TankUnity
{
    /// <summary>
    /// 研发界面右侧坦克信息（OnTankInfoUIRefresh）收到的本地消息：类型 GameManager.LogicType.ROOMDATA（1002），
    /// 命令就是研发与车库那一组 GameMessageEvent 的值，和研发面板（OnTankInfoDevUIRefresh）按数字判断的一样。
    /// </summary>
    public enum MiniGamer_Msg
    {
        UPDATE_RESEARCH_TANK = GameMessageEvent.UI_Depot_Refresh_TankInfo,                      //显示一辆坦克（mObj 战车ID）
        UPDATE_CANGKU_TANK = GameMessageEvent.UI_Depot_Refresh_TankInfo_CangKuCount,            //车位数量（mObj 车位数）
        STRENGTH_UI_IMPROVE_FINISH = GameMessageEvent.UI_Depot_Refresh_TankInfoResultClose,     //坦克已经离开车库（mObj 坦克实例ID）
        STRENGTH_ADD_TANK_EFFECT = GameMessageEvent.UI_Depot_Research_TankInfo_AddTank_Effect,  //添加坦克的特效
        RESEARCH_ADD_TANK = GameMessageEvent.UI_Depot_Refresh_Select_Append,                    //放入车位（mObj TSM_TANK_SELECT_APPEND）
        RESEARCH_DEL_TANK = GameMessageEvent.UI_Depot_Refresh_Select_Remove,                    //移出车位（mObj TSM_TANK_SELECT_REMOVE）
        /// <summary>
        /// POP_CANG_KU_ITEM only reports which slot was clicked; RESEARCH_SELECT_TANK is the later
        /// step that confirms placing the tank there.
        /// </summary>
        POP_CANG_KU_ITEM = GameMessageEvent.UI_Depot_Refresh_CangKuItemClick,                   //点击车位（mObj 车位的 Transform）
        RESEARCH_SELECT_TANK = GameMessageEvent.UI_Depot_Refresh_CangKuSelect,                  //确认放入点击的车位
    }
}
