/*
 * Gives the league screens' commands as GameMessageEvent values cast to int, so a message built
 * with either enum carries the same number. The first nine are noted with the family/command pair
 * of the room server reply they follow; the rest carry no such pair.
 */
namespace TankUnity
{
    /// <summary>
    /// Commands of the league screens' local messages (ObserverConst.UPDATE_UI_OBSERVER): the
    /// room server's league replies handed on by DepotManager, and the league buttons' own
    /// messages (DepotMessage.UI_League_*).
    /// </summary>
    public enum HideConst
    {
        /// <summary>
        /// Reordering these lines changes nothing, since each value comes from GameMessageEvent and
        /// not from its position.
        /// </summary>
        SUMMONER_CORPS_RANKING_INFO = (int)GameMessageEvent.UI_League_Member_Ranking_Info,       // 68/0
        SUMMONER_CORPS_RANKING_UPDATE = (int)GameMessageEvent.UI_League_Ranking_My_Info,         // 68/2
        RANKING_MEMBER_INFO_LW = (int)GameMessageEvent.UI_League_Ranking_Member_Info_Lw,         // 68/4
        RANKING_MEMBER_TOP = (int)GameMessageEvent.UI_League_Ranking_Member_Top,                 // 68/8
        RANKING_TOP = (int)GameMessageEvent.UI_League_Ranking_Team_Top,                          // 68/6
        RANKING_STAGE_LIST = (int)GameMessageEvent.UI_League_Ranking_Stage_List,                 // 68/11
        RANKING_FINISH_TIME = (int)GameMessageEvent.UI_League_Ranking_Finish_Time,               // 68/12
        RANKING_GIFT_BY_ID = (int)GameMessageEvent.UI_League_Ranking_Fift_By_ID,                 // 68/13
        SUMMONER_CORPS_RANKING_MEMBER_GIFT = (int)GameMessageEvent.UI_League_Ranking_Member_Gift, // 68/9
        SUMMONER_GET_INFO_DETAIL = (int)GameMessageEvent.UI_Social_RoleInfoDetail,               // 63/10
        RANKING_SUMMONER_GIFT = (int)GameMessageEvent.UI_League_Ranking_Member_GiftDisplay,
        RANKING_GIFT_ONLY_ONE = (int)GameMessageEvent.UI_League_Ranking_Cur_OneGiftInfo_Display,
        RANKING_GIFT_LIST = (int)GameMessageEvent.UI_League_Ranking_GiftInfo_Display,
        RANKING_DETAIL_PANEL = (int)GameMessageEvent.UI_League_Ranking_GiftPanelClose,
        RANKING_BUTTON_DISPLAY = (int)GameMessageEvent.UI_League_Ranking_ButtonDisplay,
        RANKING_OPEN_MYLEAGUEPANEL = (int)GameMessageEvent.UI_League_Ranking_PanelDisplay,
        RANKING_OPEN_SEE_PLAYER_INFO = (int)GameMessageEvent.UI_League_Ranking_SeePlayerInfoPanel,
    }
}
