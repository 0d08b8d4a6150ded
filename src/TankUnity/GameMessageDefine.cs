namespace TankUnity
{
    /// <summary>
    /// The team screens' commands (OnClickTeamButton, AddPanelController) to TeamPanelController,
    /// TeamPanelTotalController and TipSurePanelController: local messages of the screens' family
    /// (eGameMessageType.PROTO_TYPE_DEFAULT, ProtoType.Game) whose commands are GameMessageEvent
    /// positions.
    /// </summary>
    public enum GameMessageDefine
    {
        TCM_CORPS_SHOW_TEMP_FRIEND_INFO = (int)GameMessageEvent.UI_Team_MenuOpen,                   // the team menu
        TCM_CORPS_SHOW_FRIEND_INFO = (int)GameMessageEvent.UI_Team_CloseMenu,                       // menus closed
        TCM_CORPS_SHOW = (int)GameMessageEvent.UI_Create_Panel,                                     // the create panel
        TCM_CORPS_DESTROY = (int)GameMessageEvent.UI_Team_Close,                                    // back to the main screen
        TCM_CORPS_CREATE = (int)GameMessageEvent.UI_Create_Onclik,                                  // create the team named
        TCM_CORPS_COMMOND_SURE_PANEL = (int)GameMessageEvent.UI_Sure_Panel,                         // confirm (TeamShowMsgType)
        TCM_CORPS_COMMOND_DELETE_PANEL = (int)GameMessageEvent.UI_Sure_Panel_Close,                 // confirm closed
        TCM_CORPS_COMMOND_INTVITE_PANEL = (int)GameMessageEvent.UI_Open_AddPanel,                   // the invite list
        TCM_CORPS_COMMOND_MEMBER_BATCH_ADD = (int)GameMessageEvent.UI_Close_AddPanel,               // invite list closed
        Win_Message = (int)GameMessageEvent.UI_Send_YaoQing,                                        // invite the ticked players
        TCM_CORPS_COMMOND_DELETE_TEMP_LIST = (int)GameMessageEvent.UI_Yijiao_Duizhang,              // hand over the captaincy
        TCM_CORPS_COMMOND_SHOW_Member = (int)GameMessageEvent.UI_Team_QingLi,                       // kick
        TCM_CORPS_COMMOND_DELETE_TEMP_PLAYER = (int)GameMessageEvent.UI_Team_Jiesan,                // dissolve
        TCM_CORPS_COMMOND_QUIT_PANEL = (int)GameMessageEvent.UI_Team_Exit,                          // leave
        TCM_CORPS_SHOW_MY_MEMEBER_INFO = (int)GameMessageEvent.UI_Team_CheckInfo,                   // a member's info
        TCM_CORPS_COMMOND_MEMBER_ADD_FRIEND_LIST = (int)GameMessageEvent.UI_Team_AddFriend,         // add as a friend
        TCM_CORPS_COMMOND_MEMBER_ADD_MEMBER_LIST = (int)GameMessageEvent.UI_Team_ZuDui,             // into my room team
        TCM_CORPS_COMMOND_MEMBER_ADD_TEMP_FRIEND_LIST = (int)GameMessageEvent.UI_Team_Siliao,       // private chat
        TCM_CORPS_COMMOND_QUICK_RESPONSE = (int)GameMessageEvent.UI_JieShou_Yaoqing,                // accept the team's invitation
    }
}
