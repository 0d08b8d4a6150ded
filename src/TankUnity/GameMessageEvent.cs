/*
 * Declares named integer identifiers for game events. They cover scene changes and loading stages,
 * completion of each scene state, and a long run of UI refresh and action signals grouped only by
 * name prefixes such as UI_Depot_, UI_Member_ and UI_League_. Nothing here sends or handles them.
 * A value means something only to code that compares or switches on these members, so each
 * member's position in the list is its whole contract.
 */
namespace TankUnity
{
    /// <summary>
    /// With no access modifier the enum is internal to its assembly, and its underlying type is
    /// int. No member sets a value, so each one takes its position counted from zero: Scene_Change
    /// is 0 and Scene_Change_Area is 1. Adding, removing or reordering a member shifts the value of
    /// every member below it. That matters wherever these values are stored or compared as plain
    /// numbers.
    /// </summary>
    enum GameMessageEvent
    {
        /// <summary>
        /// The five scene members here take 0 through 4, so Scene_ALL_Done is 4.
        /// </summary>
        Scene_Change,
        Scene_Change_Area,
        Scene_Load_Befor,
        Scene_Load_After,
        Scene_ALL_Done,

        /// <summary>
        /// The four Scene_State_*_Finish members take 5 through 8. Their order fixes only those
        /// numbers and does not enforce any order in which the states finish.
        /// </summary>
        Scene_State_Login_Finish,
        Scene_State_Depot_Finish,
        Scene_State_Arena_Finish,
        Scene_State_Game_Finish,

        /// <summary>
        /// The login members run from 9 to 15, ending with UI_Login_CreateRole_Error.
        /// UI_Login_Login_Action and UI_Login_Login_Action2 are distinct values, 9 and 10.
        /// </summary>
        UI_Login_Login_Action,
        UI_Login_Login_Action2,
        UI_Login_ServerList,
        UI_Login_ServerListRefresh,
        UI_Login_DisplayServerList,
        UI_Login_CreateRole_RoleName,
        UI_Login_CreateRole_Error,

        /// <summary>
        /// The depot data-update run starts at 16 with UI_Depot_DataUpdate. Counting down one per
        /// line, UI_Depot_DataUpdate_Silver lands on 30.
        /// </summary>
        UI_Depot_DataUpdate,
        UI_Depot_CreateRoleUpdate,
        UI_Depot_DataUpdate_Level,
        UI_Depot_DataUpdate_PiPeiWaitingTime,
        UI_Depot_DataUpdate_PiPeiCancel,
        UI_Depot_DataUpdate_PiPeiTimeCountCancel,
        UI_Depot_DataUpdate_ChangeLogo,
        UI_Depot_DataUpdate_ZhanBaoGeRenInfo,
        UI_Depot_DataUpdate_ZhanBaoPaiHangInfo,
        UI_Depot_DataUpdate_ClearData,
        UI_Depot_DataUpdate_MaxTankLevel,
        UI_Depot_DataUpdate_SumFightCount,
        UI_Depot_DataUpdate_KillCount,
        UI_Depot_DataUpdate_DAMAGE,
        UI_Depot_DataUpdate_Silver,
        /// <summary>
        /// From here the prefix is spelled UI_Depot_DataUpdata_, a separate set of names from
        /// UI_Depot_DataUpdate_ above, so code must name the exact member. This one is 31, and the
        /// run ends with UI_Depot_DataUpdata_PropertyInfoPanel at 42.
        /// </summary>
        UI_Depot_DataUpdata_Resexp,
        UI_Depot_DataUpdata_Exp,
        UI_Depot_DataUpdata_TeamPoint,
        UI_Depot_DataUpdata_WaitingTimeInit,
        UI_Depot_DataUpdata_ChatLableCancel,
        UI_Depot_DataUpdata_LastFightTime,
        UI_Depot_DataUpdata_DieCount,
        UI_Depot_DataUpdata_AtkCount,
        UI_Depot_DataUpdata_AtkOkCount,
        UI_Depot_DataUpdata_Gold,
        UI_Depot_DataUpdata_Property,
        UI_Depot_DataUpdata_PropertyInfoPanel,


        /// <summary>
        /// The two arena white-screen members take 43 and 44. Grouping is by prefix only, so the
        /// depot member UI_Depot_Message_Refresh_Message follows at 45.
        /// </summary>
        UI_Arena_UIWhiteScr_Start,
        UI_Arena_UIWhiteScr_End,

        UI_Depot_Message_Refresh_Message,
        UI_Depot_TankDelUpdate,

        
        /// <summary>
        /// UI_League_Update_sScore is 47 because of where it sits among depot members, not because
        /// of its prefix.
        /// </summary>
        UI_League_Update_sScore,

        /// <summary>
        /// The chat members run from 48 here to UI_Depot_Chat_TiaoZhan at 72. The members between
        /// the begin and end markers below take 61 through 69.
        /// </summary>
        UI_Depot_MessageButton_Flash,
        UI_Depot_Chat_ShowChat,
        UI_Depot_Chat_ShowChat1,
        UI_Depot_Chat_ShowChatSP,
        UI_Depot_DataUpdata_ResNameChange,
        UI_Depot_DataUpdata_ResNameChangeError,
        UI_Depot_DataUpdata_ResNameChangeOK,
        //主界面的系统消息的显示
        UI_Depot_Chat_ShowSystemMsg,
        UI_Depot_Chat_CloseChat,
        UI_Depot_Chat_ShowMsgByYeMian,
        UI_Depot_Chat_SendMsgByChannle,
        UI_Depot_Chat_ShowChannle,
        UI_Depot_Chat_ShowSelPanle,
        /* 聊天选择面板 begin */
        UI_Depot_Chat_JuntuanYaoqing,
        UI_Depot_Chat_Siliao,
        UI_Depot_Chat_OpenSocial,
        UI_Depot_Chat_AddFriend,
        UI_Depot_Chat_ZhanduiYaoqing,
        UI_Depot_Chat_YueZhan,
        UI_Depot_Chat_JinYan,
        UI_Depot_Chat_FengHao,
        UI_Depot_Chat_TiRen,
        /* 聊天选择面板 end */
        UI_Depot_Chat_ClickChannleItem,  //频道点击
        UI_Depot_Chat_SendMsg,   //发送消息
        UI_Depot_Chat_TiaoZhan,   //挑战



        /// <summary>
        /// UI_Depot_Play_MoShi_Action is 73 and UI_Depot_Play_Action is 74.
        /// </summary>
        UI_Depot_Play_MoShi_Action,
        UI_Depot_Play_Action,

        /// <summary>
        /// The research and tank-info members take 75 through 100, ending with
        /// UI_Depot_Refresh_CangKuSelect.
        /// </summary>
        UI_Depot_Refresh_Research,  
        UI_Depot_Refresh_ByCountry,
        UI_Depot_Refresh_ByType,
        UI_Depot_FestivalObj,
        UI_Depot_Refresh_Re_TankDev,
        UI_Depot_ResearchTankItemUpdate,
        UI_Depot_Refresh_TankDev,
        UI_Depot_Refresh_TankInfo,
        UI_Depot_Refresh_TankInfo_OpenStrength,
        UI_Depot_Refresh_TankInfo_Value,
        UI_Depot_Refresh_TankInfo_CangKuCount,
        UI_Depot_Refresh_TankInfoDevClose,
        UI_Depot_Refresh_TankInfo_Close,
        UI_Depot_Refresh_TankInfo_GoActive,
        UI_Depot_Refresh_TankInfoResultClose,
        UI_Depot_Refresh_TankInfoStrengthLevel,
        UI_Depot_Research_TankInfo_Level_Effect,
        UI_Depot_Research_TankInfo_AddTank_Effect,
        UI_Depot_Research_Level_Effect,
	    UI_Depot_Refresh_Select_Append,
        UI_Depot_Refresh_Select_Remove,
        UI_Depot_Refresh_TankDev_Dev,
        UI_Depot_TankInfoOpenUIByType,
        UI_Depot_Refresh_TankDev_Dev_Result,
        UI_Depot_Refresh_CangKuItemClick,
        UI_Depot_Refresh_CangKuSelect,

        /// <summary>
        /// UI_Repair_Action is 101. One member inserted anywhere above would make it 102 and move
        /// everything below it by one as well.
        /// </summary>
        UI_Repair_Action,
        UI_Repair_Auto,

        /// <summary>
        /// The strength members take 103 through 108, and UI_Depot_Refresh_Repair_Tank follows at
        /// 109.
        /// </summary>
        UI_Strength_Action,
        UI_Strength_OPen,
        UI_Strength_Close,
        UI_Strength_OneKey,
        UI_Strength_OneKey_Update,
        UI_Strength_OneKey_OPen,

        UI_Depot_Refresh_Repair_Tank,
        
        /*VIP系统*/
        UI_Vip_Update,
        UI_Vip_Price_Update,
        UI_Vip_Full_OR_UPGrade,
        
        /*登录界面信息*/
        UI_Depot_SeqLogin_Refresh,
        UI_Depot_Level_Effect,
        
        /*VIP界面信息*/
        UI_Depot_VIP_Update,               //VIP等级变化update界面
        UI_Depot_VIP_UpdateContents,       //VIP listcontents

        //扫荡结果界面显示
        UI_Reject_Army_Setting,
        //接受自动战斗后返回
        UI_Reject_Invite_Fight,

        //失败面板
        UI_TIPGOLD,
        UI_TIPBUYGOLD,

        UI_Depot_Oil_Refresh,

        UI_Depot_Message_Corner_Tips,   //角标显示
        UI_Depot_Task_Corner_Tips,
        UI_Depot_Activity_Corner_Tips,
        UI_Depot_Activity_Type_Init,
        UI_Depot_Oil_SecondConfirm,

        /// <summary>
        /// The UI_Update_ members take 127 through 135, and the package run after them starts at
        /// 136.
        /// </summary>
        UI_Update_Unit_Part_Msg, 
        UI_Update_Unit_Level_Msg,
        UI_Update_Unit_Tank_SLOT_COUNT,  
        UI_Update_Unit_Msg,
        UI_Update_Unit_ICons,
        UI_Update_Unit_ZB,
        UI_Update_Unit_Zhanbao,
        UI_Update_Meritorious_Msg,
        UI_Update_Unit_Buy_Part, 
        
        UI_Package_Refresh_Package,
        UI_Package_Refresh_Shop,
        UI_Package_Refresh_Use,
        UI_Package_Item_Update, 
        UI_Package_ItemUse_Update,
        UI_Package_Refresh_Depot,
        UI_Package_ItemDepot_Update,
        UI_Package_Refresh_Strength,
        UI_Package_Refresh_StrengthCoolTime,
        UI_Package_Refresh_StrengthCoolTime_Timer,
        UI_Package_Repair_Update,
	UI_Package_Repair_Check,

        UI_LIBao_DeTail,
        UI_LIBAO_CLICK,

        /*成员*/ 
        UI_Member_Refresh,
        /// <summary>
        /// The member block between its markers starts at 150 with UI_Member_Refresh, so this
        /// member is 151. The block ends with UI_Member_Update_Medal at 175.
        /// </summary>
        UI_CurMember_Refresh,
        UI_Member_Update,
        UI_CUrMember_Update,
        UI_Member_Select,
        UI_Member_UnSelect,
        UI_Member_EXP_Update,
        UI_Member_SKILL_Update,
        UI_Member_ZhaoMu_Money,
        UI_Member_ZhaoMu_Time,
        UI_Member_ZhaoMu_Result,
        UI_Member_Cast,
        UI_Member_ADD,
        UI_Member_DEL,

        UI_Member_Press,
        UI_Member_Release,
        UI_Ranking_Refresh,

        UI_Member_Open_Advanced,
        UI_Member_UpDate_Advanced,
        UI_Member_close_Advanced,
        UI_Member_Toggle_Advanced,

        UI_Member_OpenMemberSelect,
        UI_Member_UpDate_MemberSelect,
        UI_Member_Toogle_MemberSelect,
        UI_Member_close_MemberSelect,

        UI_Member_Update_Medal,
        /*\成员*/ 

        UI_LOADING_ADDPLAYER,
        UI_LOADING_UpdateState,
        UI_LOADING_UpdateProgress,    

        /* 消息 begin */
        UI_Message_Refresh_Message,
        /// <summary>
        /// UI_Message_Refresh_Message, just above, is 179, and this member is 180. The marked
        /// message block ends at 195 with UI_Message_Refresh_SendAllDelete.
        /// </summary>
        UI_Message_Refresh_Close,

        UI_Message_Refresh_ByType,
        UI_Message_Refresh_MsgItemClick,
        UI_Message_Refresh_MsgItemClose,
        UI_Message_Refresh_Msg_LeftClick,
        UI_Message_Refresh_Msg_RightClick,
        UI_Message_Refresh_Msg_Delete,
        UI_Message_Refresh_Msg_RemoveItem,
        UI_Message_Refresh_Msg_Append,
        UI_Message_Refresh_Msg_Daoju_Get,
        UI_Message_Refresh_Msg_Daoju_GetAll,
        UI_Message_Refresh_Msg_Clear,
        UI_Message_Refresh_Msg_AddMessage,
        UI_Message_Refresh_NotShowItemClose,
        UI_Message_Refresh_SendDelete,
        UI_Message_Refresh_SendAllDelete,
        /* \消息 end */

        UI_NewMessage_Refresh_Message,

	UI_Message_Arean_UI,

        UI_Paint_Item_Init,
        UI_Paint_Item_Update,
        UI_Paint_Item_ADD,
        UI_Paint_Item_DEL,
        UI_Paint_Item_Refresh,
        UI_Paint_Item_Close,
        UI_Paint_SetTankPaint,

        UI_Battlereport_Report,

        /// <summary>
        /// Error_backto_login is 206. It is the one member here that starts with neither Scene_ nor
        /// UI_.
        /// </summary>
        Error_backto_login,

        UI_SeqLogin_Refresh,
        UI_SeqLogin_Award_Close,
        UI_SeqLogin_Close,
        UI_SeqLogin_GetButton_Click,

        UI_Lable_Message,
        UI_Lable_ZhanBaoSavePathMessage,
        UI_Lable_Message_Strength,
        UI_Commander_Init_Message,

        UI_Oil_Refresh,
        UI_Oil_Close,

        UI_BuyPanel_Open,
        UI_BuyPanel_Close,
        UI_BuyPanel_Init,

        UI_Activity_Type_Init,
        UI_Activity_Type_Refresh,
        UI_Activity_Type_Update,
        UI_Activity_Vipinfo_Update,
        UI_Activity_Notice_Item_Update,
        UI_Activity_Draw_Handle,
        UI_Activity_GiftDraw_Handle,

        UI_Task_Type_Init,
        UI_Task_Draw_Handle,


        UI_Activity_Lottery,
        UI_Activity_Lottery_stoppos,
        UI_Activity_Lottery_rewards,
        UI_Activity_Lottery_limit,
        UI_Activity_Lottery_FreeNumber,
        UI_Activity_Lottery_Crosshair,
        UI_Activity_UCInfo,
        UI_Activity_UCGetAward,
        UI_Activity_UCGetAwardResult,
        UI_Activity_Module_StatusOpen,
        UI_Activity_Module_StatusUpdate,
        UI_Activity_Module_StatusClose,

        UI_Lottery_info,
        UI_Lottery_stoppos,
        UI_Lottery_rewards,
        UI_Lottery_limit,
        UI_Lottery_FreeNumber,
        UI_Lottery_Crosshair,
        UI_Lottery_stoppos10,
        UI_Lottery_firstshoot,
        UI_Lottery_imglist,
        UI_Lottery_Close,
        UI_Lottery_Refresh,


        UI_Speek_Play,
        UI_Speek_Stop,

        UI_TEAM_INIT,

        UI_Social_FriendInit,
        UI_Social_FirendType,
        UI_Social_SearchFriendResult,
        UI_Social_MenuItemHandle,
        UI_Social_ModifySelectFriend,
        UI_Social_KuaiJieChat_Append,
        UI_Social_FriendListRefresh,
        UI_Social_RoleInfoDetail,
        UI_Social_FriendSendMsg,
        UI_social_FriendChat,
        UI_Social_Chat_Refresh,
        UI_ZhanBaoSocialOpenPop,
        UI_ZhanBaoSocialClickPopItem,

        UI_Chat_Add,
        UI_Chat_Refresh,

        UI_Team_ListMenuOpen,
        UI_Team_MenuOpen,
        UI_Team_CloseMenu,
        UI_Update_Team,
        UI_Update_TeamItem,
        UI_Panel_Open,
        UI_Create_Panel,
        UI_Team_Close,
        UI_Create_Onclik,
        UI_Sure_Panel,
        UI_Sure_Panel_Close,
        UI_Open_AddPanel,
        UI_Close_AddPanel,
        UI_Send_YaoQing,
        UI_Yijiao_Duizhang,
        UI_Team_QingLi,
        UI_Team_Jiesan,
        UI_Team_Exit,
        UI_Team_CheckInfo,
        UI_Team_AddFriend,
        UI_Team_ZuDui,
        UI_Team_Siliao,
        UI_Reload_Member,
	UI_Open_TeamSurePanel,

        UI_JieShou_Yaoqing,

        UI_League_Open,

        UI_League_Member_Ranking_Info,
        UI_League_Ranking_My_Info,
        UI_League_Ranking_Member_Info_Lw,
        UI_League_Ranking_Team_Info_Lw,
        UI_League_Ranking_Member_Top,
        UI_League_Ranking_Team_Top,

        UI_League_Ranking_Stage_List,
        UI_League_Ranking_Finish_Time,

        UI_League_Ranking_Fift_By_ID,
        UI_League_Ranking_Member_TOP20,
        UI_League_Ranking_Member_Gift,

        UI_League_Ranking_Member_GiftDisplay,
        UI_League_Ranking_Team_GiftDisplay,


        UI_League_Ranking_Cur_OneGiftInfo_Display,
        UI_League_Ranking_GiftInfo_Display,
        UI_League_Ranking_GiftPanelClose,
        UI_League_Ranking_ButtonDisplay,
        UI_League_Ranking_StartDisplay,
        UI_League_Ranking_NoTeamRank,

        UI_League_Ranking_CreateTeamButNoRanking,

        UI_League_Ranking_CloseRankTable,
        UI_League_Ranking_PanelDisplay,
        UI_League_Ranking_EveryDay_OpenLeaguePanel,
        UI_League_Ranking_SeePlayerInfoPanel,
        UI_League_Ranking_TOP20_RoleInfo,

        UI_League_Ranking_Gift_Can_Get,

        UI_Challenge_PlayerList,

        UI_Challenge_WINNER_LIST_S,

        UI_Challenge_WINNER_LIST,

        UI_Challenge_COOLDOWN,

        UI_Challenge_CONFIG,

        UI_Challenge_PlayerInfo,


        UI_Challenge_RankMsgRefresh,

        UI_VIP_Info,

        UI_VIP_Data,

        UI_VIP_Open,

        UI_VIP_Close,

        UI_VIP_LeftMove,

        UI_VIP_RightMove,

        UI_VIP_MainOpen,


        UI_VIP_UpDateNew,

        UI_Faction_Search_Open,

        UI_Faction_Search_Refresh,

        UI_Faction_Search_RefreshCANJOIN,

        UI_Faction_Search_SendMsg_Search,

        UI_Faction_Search_SendMsg_Join,

        UI_FIGHT_TEAM_CORPS_UPDATE_ALL,

        UI_Faction_SearchLastPage,

        UI_Faction_SearchNextPage,

        UI_Faction_SendMsg_Type,

	 UI_ResourceBattle_Open,

        UI_ResourceBattl_UpDate,



        UI_Evolution_Update,
     
        UI_InfoPanel_EvolutionUpdate,

        UI_InfoPanel_EvolutionDisplay,

        /// <summary>
        /// The comma after the last member is allowed in C# and adds no member. A member appended
        /// after this one takes the next value without shifting any existing member.
        /// </summary>
        UI_ConsumerGuideStep_Open,


    }
}
