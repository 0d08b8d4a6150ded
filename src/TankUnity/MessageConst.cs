/*
 * Gathers the int message numbers that DepotMessage uses. Local numbers are casts of
 * GameMessageType and GameMessageEvent, so a receiver comparing against those enums sees the same
 * values. Server numbers are a family constant paired with a command constant, and the same
 * command number means different things in different families. Because these are const fields,
 * other code compiles their values in, so changing a value here requires that code to be rebuilt.
 */
namespace TankUnity
{
    /// <summary>
    /// DepotMessage 使用的消息号。
    /// GAME_DATA_UPDATE 是本地的界面更新类型，它的命令号就是 GameMessageEvent 的值（界面按数字判断）；
    /// SEND_ROOM_* / SEND_TO_SERVER_* 是车库服务器的（协议族，命令）对，与 TankNetProtocolDefine 的注册一致。
    /// </summary>
    public static class MessageConst
    {
        //------------------------ 本地消息类型 ------------------------//
        public const int LOGIN_PANEL = (int)GameMessageType.Game_Error_Message;
        /// <summary>
        /// Same value as MSG.MSG_COMPONENT_GAME, so the depot and the old member screen both post
        /// to the one local UI message type.
        /// </summary>
        public const int GAME_DATA_UPDATE = (int)GameMessageType.Game_UI_Message;

        //出错：清除登录数据并回到登录界面
        public const int LOGIN_PANEL_CLEAR_LOGIN_DATA = (int)GameMessageEvent.Error_backto_login;

        //第一次登录（创建角色完成），写在 DepotMessage.BackupMessage 中
        public const int CREATEROLE_CREATECOMPLETE = 0;

        //------------------------ GAME_DATA_UPDATE 的命令 ------------------------//
        public const int ROOM_CREATEROLE_ERROR = (int)GameMessageEvent.UI_Login_CreateRole_Error;
        /// <summary>
        /// Each command below is a cast of a GameMessageEvent member under a depot-side name;
        /// renaming a constant here leaves its number unchanged.
        /// </summary>
        public const int ROOM_UPDATE_ALL = (int)GameMessageEvent.UI_Depot_DataUpdate;
        public const int ROOM_CREATEROLE_COMPLETE = (int)GameMessageEvent.UI_Depot_CreateRoleUpdate;
        public const int ROOM_LEVEL = (int)GameMessageEvent.UI_Depot_DataUpdate_Level;
        /// <summary>
        /// The matching-queue commands cover the waiting time, cancelling, and stopping the
        /// countdown; the waiting-time reset sits further down.
        /// </summary>
        public const int ROOM_PIPEI_WAITING_TIME = (int)GameMessageEvent.UI_Depot_DataUpdate_PiPeiWaitingTime;
        public const int ROOM_PIPEI_WAITING_CANCEL = (int)GameMessageEvent.UI_Depot_DataUpdate_PiPeiCancel;
        public const int ROOM_MATCH_TIME_COUNT_STOP = (int)GameMessageEvent.UI_Depot_DataUpdate_PiPeiTimeCountCancel;
        public const int ROOM_ICONCHANGE = (int)GameMessageEvent.UI_Depot_DataUpdate_ChangeLogo;
        /// <summary>
        /// Personal and leaderboard battle reports use separate commands.
        /// </summary>
        public const int ROOM_GERENZHANBAO = (int)GameMessageEvent.UI_Depot_DataUpdate_ZhanBaoGeRenInfo;
        public const int PAIHANGBANG_ZHANBAO = (int)GameMessageEvent.UI_Depot_DataUpdate_ZhanBaoPaiHangInfo;
        public const int ROOM_CLEAR = (int)GameMessageEvent.UI_Depot_DataUpdate_ClearData;
        public const int ROOM_TANK_MAX = (int)GameMessageEvent.UI_Depot_DataUpdate_MaxTankLevel;
        public const int ROOM_SUMFIGHTCOUNT = (int)GameMessageEvent.UI_Depot_DataUpdate_SumFightCount;
        public const int ROOM_KILLCOUNT = (int)GameMessageEvent.UI_Depot_DataUpdate_KillCount;
        public const int ROOM_DAMAGE = (int)GameMessageEvent.UI_Depot_DataUpdate_DAMAGE;
        /// <summary>
        /// Each player stat has its own command number, separate from ROOM_UPDATE_ALL.
        /// </summary>
        public const int ROOM_SILVER = (int)GameMessageEvent.UI_Depot_DataUpdate_Silver;
        public const int ROOM_RESEXP = (int)GameMessageEvent.UI_Depot_DataUpdata_Resexp;
        public const int ROOM_EXP = (int)GameMessageEvent.UI_Depot_DataUpdata_Exp;
        /// <summary>
        /// Resets the waiting-time display and is kept apart from the other queue commands above.
        /// </summary>
        public const int ROOM_PIPEI_WAITING_TIME_INIT = (int)GameMessageEvent.UI_Depot_DataUpdata_WaitingTimeInit;
        public const int ROOM_CANCEL_CHAT_LABLE = (int)GameMessageEvent.UI_Depot_DataUpdata_ChatLableCancel;
        public const int ROOM_LAST_FIGHT_TIME = (int)GameMessageEvent.UI_Depot_DataUpdata_LastFightTime;
        public const int ROOM_DIECOUNT = (int)GameMessageEvent.UI_Depot_DataUpdata_DieCount;
        public const int ROOM_ATKCOUNT = (int)GameMessageEvent.UI_Depot_DataUpdata_AtkCount;
        public const int ROOM_ATKOKCOUNT = (int)GameMessageEvent.UI_Depot_DataUpdata_AtkOkCount;
        public const int ROOM_GOLD_UPDATE = (int)GameMessageEvent.UI_Depot_DataUpdata_Gold;
        public const int ROOM_ROLE_PACKE_PROPERTY_EVENT = (int)GameMessageEvent.UI_Depot_DataUpdata_Property;
        /// <summary>
        /// Despite its ROOM_ prefix, this maps to a league event, not a depot one.
        /// </summary>
        public const int ROOM_DATA_SCORE = (int)GameMessageEvent.UI_League_Update_sScore;
        /// <summary>
        /// Name changes use three commands: the change itself, an error and a success.
        /// </summary>
        public const int ROOM_RES_NAME_CHANGE = (int)GameMessageEvent.UI_Depot_DataUpdata_ResNameChange;
        public const int ROOM_RES_NAME_CHANGEERROR = (int)GameMessageEvent.UI_Depot_DataUpdata_ResNameChangeError;
        public const int ROOM_RES_NAME_CHANGEOK = (int)GameMessageEvent.UI_Depot_DataUpdata_ResNameChangeOK;
        public const int ROOM_RESEARCH_REFRESH = (int)GameMessageEvent.UI_Depot_Refresh_Research;
        public const int ROOM_FESTIVAL_BUTTON_DISPLAY = (int)GameMessageEvent.UI_Depot_FestivalObj;
        /// <summary>
        /// The VIP panel's UI_Vip_Update differs from ROOM_VIP_UPDATE, which is the depot-side
        /// UI_Depot_VIP_Update.
        /// </summary>
        public const int PANEL_VIP_PANEL_INIT = (int)GameMessageEvent.UI_Vip_Update;
        public const int ROOM_VIP_UPDATE = (int)GameMessageEvent.UI_Depot_VIP_Update;
        public const int ROOM_VIP_CONTENTS_UPDATE = (int)GameMessageEvent.UI_Depot_VIP_UpdateContents;
        /// <summary>
        /// Package, shop, use and depot data each come as an init command plus an add or update
        /// command.
        /// </summary>
        public const int ROOM_INIT_PACKAGE_DATA = (int)GameMessageEvent.UI_Package_Refresh_Package;
        public const int ROOM_INIT_SHOP_DATA = (int)GameMessageEvent.UI_Package_Refresh_Shop;
        public const int ROOM_INIT_USE_DATA = (int)GameMessageEvent.UI_Package_Refresh_Use;
        public const int ROOM_PACKAGE_ADD = (int)GameMessageEvent.UI_Package_Item_Update;
        public const int ROOM_USE_ITEM_ADD = (int)GameMessageEvent.UI_Package_ItemUse_Update;
        public const int ROOM_INIT_DEPOT_DATA = (int)GameMessageEvent.UI_Package_Refresh_Depot;
        public const int ROOM_DEPOT_ADD = (int)GameMessageEvent.UI_Package_ItemDepot_Update;
        public const int ROOM_INIT_PAINT_DATA = (int)GameMessageEvent.UI_Paint_Item_Init;
        public const int ROOM_BATTLEREPORT_UPDATE = (int)GameMessageEvent.UI_Battlereport_Report;
        /// <summary>
        /// League ranking display commands, all of which map to UI_League_Ranking events.
        /// </summary>
        public const int ROOM_LEAGUE_RANKING_MEMBER_GIFT_DISPLAY = (int)GameMessageEvent.UI_League_Ranking_Member_GiftDisplay;
        public const int ROOM_LEAGUE_RANKING_MEMBER_ONEGIFT_DISPLAY = (int)GameMessageEvent.UI_League_Ranking_Cur_OneGiftInfo_Display;
        public const int ROOM_LEAGUE_RANKING_GIFT_INFO_DISPLAY = (int)GameMessageEvent.UI_League_Ranking_GiftInfo_Display;
        public const int ROOM_LEAGUE_RANKING_GIFT_CLOSE = (int)GameMessageEvent.UI_League_Ranking_GiftPanelClose;
        public const int ROOM_LEAGUE_MEMBER_BUTTON_DISPLAY = (int)GameMessageEvent.UI_League_Ranking_ButtonDisplay;
        public const int ROOM_LEAGUE_RANKING_START = (int)GameMessageEvent.UI_League_Ranking_StartDisplay;
        public const int ROOM_LEAGUE_RANKING_NOTEAMRANK = (int)GameMessageEvent.UI_League_Ranking_NoTeamRank;
        public const int ROOM_LEAGUE_RANKING_CREATETEAMBUTNORANKING = (int)GameMessageEvent.UI_League_Ranking_CreateTeamButNoRanking;
        public const int ROOM_LEAGUE_RANKING_CLOSE = (int)GameMessageEvent.UI_League_Ranking_CloseRankTable;
        public const int ROOM_LEAGUE_RANKING_PANEL = (int)GameMessageEvent.UI_League_Ranking_PanelDisplay;
        public const int ROOM_LEAGUE_RANKING_EVERYDAY_OPENLEAGUEPANEL = (int)GameMessageEvent.UI_League_Ranking_EveryDay_OpenLeaguePanel;
        public const int ROOM_LEAGUE_RANKING_SEE_PLAYERINFO = (int)GameMessageEvent.UI_League_Ranking_SeePlayerInfoPanel;

        //------------------------ 车库服务器（协议族，命令） ------------------------//
        //PROTO_ROOM_LOGIN (20)
        public const int SEND_ROOM_LOADING_PLAYER_INFO_PANEL = 20;
        /// <summary>
        /// Client ready is sent as family 20, command 2.
        /// </summary>
        public const int SEND_TO_SERVER_PLAYER_CLIENT_READY = 2;

        //PROTO_SUMMONER (21)
        public const int SEND_ROOM_CREATE_ROLE = 21;
        /// <summary>
        /// Creating a role sends (21, 1), in the same family as the info panel below.
        /// </summary>
        public const int SEND_TO_SERVER_CREATE_ROLE = 1;
        /// <summary>
        /// A second name for family 21; a rename is sent as (21, 4), and name-change info is
        /// requested with (21, 3).
        /// </summary>
        public const int SEND_INFO_PANEL = 21;
        public const int SEND_TO_SERVER_GET_NAME_CHANGE = 3;
        public const int SEND_TO_SERVER_SET_NAME = 4;

        //PROTO_TANK (35)
        public const int SEND_ROOM_RESEARCH_INFO = 35;
        /// <summary>
        /// Research and tank share family 35, so (35, 1) adds a research tank while (35, 6) updates
        /// tank info.
        /// </summary>
        public const int SEND_ROOM_TANK_INFO = 35;
        public const int SEND_TO_SERVER_RESEARCH_ADD_TANK = 1;
        public const int SEND_TO_SERVER_RESEARCH_SELETE_TANK = 2;
        public const int SEND_TO_SERVER_REPAIR = 4;
        public const int SEND_TO_SERVER_BUY_ORNAMENT = 5;
        /// <summary>
        /// A command number in family 35, even though it lacks the TO_SERVER prefix.
        /// </summary>
        public const int SEND_UPDATE_TANK_INFO = 6;
        public const int SEND_TO_SERVER_SELECT_SHIZHUANG = 7;

        //PROTO_ROOM_SHOP (36)
        public const int SEND_ROOM_SHOP_INFO = 36;
        /// <summary>
        /// Shop buy, sell and currency buy are commands 1 to 3 of family 36.
        /// </summary>
        public const int SEND_TO_SERVER_SHOP_BUY = 1;
        public const int SEND_TO_SERVER_SELL = 2;
        public const int SEND_TO_SERVER_SHOP_BUY_CURRENCY = 3;

        //PROTO_ITEM_PACK (39)
        public const int SEND_ROOM_ITEM_PACK_INFO = 39;
        /// <summary>
        /// Command 0 is a real move request, not an unset value.
        /// </summary>
        public const int SEND_TO_SERVER_MOVE = 0;

        //PROTO_MEMBER (40)：招募
        public const int SEND_TO_SERVER_ZHAOMU = 3;

        //PROTO_NEWVIP (58)
        public const int SEND_VIP_MESSAGE = 58;
        /// <summary>
        /// Buying VIP sends (58, 1).
        /// </summary>
        public const int SEND_TO_SERVER_VIP_BUY = 1;

        //PROTO_BUSINESS (59)
        public const int SEND_ROOM_GET_BUYITEM = 59;
        /// <summary>
        /// Business purchases send (59, 1); this 1 is a different command from the shop's or the
        /// VIP's 1.
        /// </summary>
        public const int SEND_TO_SERVER_BUY_GOODS = 1;

        //PROTO_TASK_INFO (60)
        public const int SEND_ROOM_EVERYDAY = 60;
        /// <summary>
        /// Sharing a daily task is command 7 of family 60.
        /// </summary>
        public const int SEND_TO_SERVER_EVERYDAY_SHARE = 7;

        //PROTO_FRIEND (63)
        public const int SEND_ROOM_FRIEND_INFO = 63;
        /// <summary>
        /// Another player's role details are requested with (63, 8).
        /// </summary>
        public const int SEND_TO_SERVER_ROLE_INFO_DETAIL = 8;

        //PROTO_CORPS_LEAGUE (68)：请求与回复用同一个命令号
        public const int SEND_ROOM_LEAGUE_INFO = 68;
        /// <summary>
        /// League commands run from 0 to 18 without gaps; because replies reuse the number, the
        /// reply to (68, 9) comes back as command 9.
        /// </summary>
        public const int SEND_TO_SERVER_GET_RANKING_STAGE_INFO = 0;
        public const int SEND_TO_SERVER_TEAM_RANKING_INFO = 1;
        public const int SEND_TO_SERVER_GET_RANKING_STAGE_MY_INFO = 2;
        public const int SEND_TO_SERVER_MY_TEAM_RANKING_INFO = 3;
        public const int SEND_TO_SERVER_GET_RANKING_MEMBER_INFO_LW = 4;
        public const int SEND_TO_SERVER_TEAM_RANKING_INFO_LW = 5;
        public const int SEND_TO_SERVER_TEAM_RANKING_INFO_TOP = 6;
        /// <summary>
        /// Ranking by id (7) and ranking by order (14) are separate commands.
        /// </summary>
        public const int SEND_TO_SERVER_TEAM_RANKING_INFO_BY_ID = 7;
        public const int SEND_TO_SERVER_GET_RANKING_MEMBER_TOP = 8;
        public const int SEND_TO_SERVER_GET_RANKING_MEMBER_GIFT = 9;
        public const int SEND_TO_SERVER_TEAM_RANKING_GIFT_INFO = 10;
        public const int SEND_TO_SERVER_GET_RANKING_STAGE_LIST_INFO = 11;
        public const int SEND_TO_SERVER_GET_RANKING_FINISH_TIME_INFO = 12;
        public const int SEND_TO_SERVER_RANKING_FINISH_GIFT_BY_ID = 13;
        public const int SEND_TO_SERVER_TEAM_RANKING_INFO_BY_ORDER = 14;
        public const int SEND_TO_SERVER_TEAM_RANKING_RECOVER_SELF = 15;
        public const int SEND_TO_SERVER_RANKING_CORPS_GIFT_LIST = 16;
        public const int SEND_TO_SERVER_RANKING_GIFT_BY_ID = 17;
        public const int SEND_TO_SERVER_RANKING_GIFT_CAN_GET = 18;

        //PROTO_CHANNEL_GIFT (70)
        public const int SEND_ROOM_CHANNEL_UC = 70;
    }
}
