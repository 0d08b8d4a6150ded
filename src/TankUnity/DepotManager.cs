/*
 * Dispatches each message that arrives through ReceiveMessage by protocol family to a handler. The
 * handler stores the payload in static holders such as TankNetDataHolder, DataManager tables or
 * panel statics, then tells interested screens through DepotMessage local messages or direct panel
 * calls. Families without their own case, if below the local command range, go to OnRoomData,
 * which branches on the payload's runtime type rather than its command number. Incremental add,
 * delete and update messages edit the lists that the full-list messages create. A few local UI
 * events become server requests: setting toggles, the one-key strengthen cost query and the
 * client-ready notice after the depot scene loads.
 */
using System.Collections.Generic;
using PROTO_SUMMONER;
using PROTO_ITEM_PACK;
using PROTO_TANK;

namespace TankUnity
{
    /// <summary>
    /// 车库（房间）服务器消息的处理器（GameManager 注册）：把服务器发来的玩家数据写进
    /// TankNetDataHolder，再交给已有的处理：DepotMessage 的界面更新（本地消息 1002）、
    /// FightTeamManager 与 TeamPanelController 的战队处理、加载界面。界面自己也会收到原始的服务器消息
    /// （UIManager 转发全部消息）。匹配与战场的消息由 ArenaManager 处理。
    /// </summary>
    public partial class DepotManager : IMessageProcesser
    {
        //协议族（TankNetProtocolDefine）
        public const int FAMILY_SUMMONER = 21;
        /// <summary>
        /// The tank family is also used for the outgoing one-key strengthen cost request sent from
        /// ReceiveMessage.
        /// </summary>
        public const int FAMILY_TANK = 35;
        public const int FAMILY_ROOM_SHOP = 36;
        public const int FAMILY_GOLD = 38;
        public const int FAMILY_ITEM_PACK = 39;
        public const int FAMILY_MEMBER = 40;
        /// <summary>
        /// The battle report family has no handler method. A matching payload goes straight to
        /// DepotMessage.
        /// </summary>
        public const int FAMILY_BATTLEREPORT = 42;
        public const int FAMILY_OFFLINEMSG = 45;
        public const int FAMILY_CHAT = 46;
        public const int FAMILY_CORPS = 67;
        /// <summary>
        /// The business family has no case in ReceiveMessage, so its only route is the default
        /// branch into OnRoomData, which tests this constant together with the payload type.
        /// </summary>
        public const int FAMILY_BUSINESS = 59;
        /// <summary>
        /// Like business, the gift package shop reaches OnRoomData only through the default branch,
        /// where every message of this family goes to ShopUIPanel.
        /// </summary>
        public const int FAMILY_GIFTPACKAGESHOP = 69;
        public const int FAMILY_FRIEND = 63;
        public const int FAMILY_CHALLENGE = 32;
        public const int FAMILY_RANKING = 47;
        public const int FAMILY_CUSTOMTEAM = 64;
        public const int FAMILY_CORPS_LEAGUE = 68;
        public const int FAMILY_CHALLENGE_ROOM = 71;
        public const int FAMILY_RANK_BATTLE_POINT = 73;
        public const int FAMILY_MODULE = 65;
        public const int FAMILY_ROULETTE = 66;
        /// <summary>
        /// The setting family is used here only for the outgoing TCM_SETTING. An incoming
        /// TSM_SETTING is recognised by its type in OnRoomData.
        /// </summary>
        public const int FAMILY_SETTING = 41;

        //背包（TCltItemInfo 所在的包）
        public const uint PACK_DEPOT = 0;
        /// <summary>
        /// GetPack treats only PACK_USE as the use pack. Every other value, including PACK_DEPOT,
        /// selects the main item list.
        /// </summary>
        public const uint PACK_USE = 1;

        /// <summary>
        /// The constructor is empty because every piece of state the shown handlers touch lives in
        /// static members of other classes.
        /// </summary>
        public DepotManager()
        {
        }

        /// <summary>
        /// Msg.mType selects the family, and mCmd and mObj are passed on unchanged. Friend and
        /// custom-team messages go to two handlers in turn, OnRoomData first, so the stored data is
        /// updated before the specific panel sees the message.
        /// </summary>
        public void ReceiveMessage(MessageObject Msg)
        {
            switch (Msg.mType)
            {
                case FAMILY_SUMMONER:
                    OnSummoner(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_GOLD:
                    OnGold(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_ITEM_PACK:
                    OnItemPack(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_TANK:
                    OnTank(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_ROOM_SHOP:
                    OnRoomShop(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_MEMBER:
                    OnMember(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_BATTLEREPORT:
                    // A payload of another type is ignored here rather than passed to the battle
                    // report update.
                    if (Msg.mObj is PROTO_BATTLEREPORT.TSM_BATTLEREPORT)
                    {
                        DepotMessage.UIDepotDataUpdate_Battlereport((PROTO_BATTLEREPORT.TSM_BATTLEREPORT)Msg.mObj);
                    }
                    break;
                case FAMILY_OFFLINEMSG:
                    OnOfflineMsg(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_CHAT:
                    OnChat(Msg.mObj);
                    break;
                case FAMILY_CORPS:
                    OnCorps(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_CORPS_LEAGUE:
                    OnLeague(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_FRIEND:
                    // OnRoomData keeps the friend list and chat for the list, append, move,
                    // remove, chat and offline types. It has no branch for the detail payload, so
                    // detail is handled separately here.
                    OnRoomData(Msg.mType, Msg.mCmd, Msg.mObj);
                    if (Msg.mObj is PROTO_FRIEND.TSM_FRIEND_DETAIL)
                    {
                        OnFriendDetail((PROTO_FRIEND.TSM_FRIEND_DETAIL)Msg.mObj);
                    }
                    break;
                case FAMILY_CUSTOMTEAM:
                    // OnRoomData queues a team chat payload and counts it before the team panel
                    // receives the same message.
                    OnRoomData(Msg.mType, Msg.mCmd, Msg.mObj);
                    TeamUIPanel.OnReceiveNetMessage(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_CHALLENGE_ROOM:
                    RoomUIPanel.OnReceiveNetMessage(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_CHALLENGE:
                    ChallengeUIPanel.OnReceiveNetMessage(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_RANKING:
                    RankingPanel.OnReceiveNetMessage(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_RANK_BATTLE_POINT:
                    RankUIPanel.OnReceiveNetMessage(Msg.mCmd, Msg.mObj);
                    break;
                case FAMILY_MODULE:
                    OnModule(Msg.mObj);
                    break;
                case FAMILY_ROULETTE:
                    OnRoulette(Msg.mCmd, Msg.mObj);
                    break;
                case MessageConst.GAME_DATA_UPDATE:
                    // OnSettingChanged returns early for anything but the three toggles, so the
                    // strengthen check below still runs for every other GAME_DATA_UPDATE event.
                    OnSettingChanged(Msg.mCmd, Msg.mObj);
                    if (Msg.mCmd == (int)GameMessageEvent.UI_Strength_OneKey_OPen)
                    {
                        //一键强化的确认框打开了：向服务器询问费用（回复是 TSM_TANK_INTENSIFY_EXPENSE）
                        GameManager.SendMessage(SendType.Send_Depot, new MessageObject(FAMILY_TANK, 10, new TCM_TANK_INTENSIFY_EXPENSE_ASK()));
                    }
                    break;
                case (int)GameMessageType.Game_Change_Scene:
                    //车库场景加载完：告诉服务器客户端准备好了，服务器随后发来玩家数据
                    if (Msg.mCmd == (int)GameMessageEvent.Scene_Load_After && LoginManager.DEPOT_SCENE.Equals(Msg.mObj))
                    {
                        DepotMessage.SendToServerDepotClientReady();
                    }
                    break;
                default:
                    //本地消息（界面消息也带着服务器的数据）不是服务器发来的
                    if (Msg.mType < (int)Command.COMMAND_TYPE_DEFINE.COMMAND_TYPE_LOCAL)
                    {
                        OnRoomData(Msg.mType, Msg.mCmd, Msg.mObj);
                    }
                    break;
            }
        }

        /// <summary>
        /// 设置界面的开关（界面消息，值是 0 或 1）：自动修理、拒绝军团邀请、拒绝约战，作为 TCM_SETTING 发给车库服务器。
        /// </summary>
        private void OnSettingChanged(int Cmd, object Obj)
        {
            // Id maps one of three UI events to its setting kind. Any other event returns before a
            // message is built, so nothing is sent.
            GlobalConfig.Setting_Enum Id;
            if (Cmd == (int)GameMessageEvent.UI_Repair_Auto)
            {
                Id = GlobalConfig.Setting_Enum.Auto_Repair;
            }
            else if (Cmd == (int)GameMessageEvent.UI_Reject_Army_Setting)
            {
                Id = GlobalConfig.Setting_Enum.Reject_Army;
            }
            else if (Cmd == (int)GameMessageEvent.UI_Reject_Invite_Fight)
            {
                Id = GlobalConfig.Setting_Enum.Reject_Fight;
            }
            else
            {
                return;
            }
            PROTO_SETTING.TCltSetting Item = new PROTO_SETTING.TCltSetting();
            Item.Id = (int)Id;
            // Obj must be a boxed int for this unbox. The settings screen sends 0 or 1 as the
            // value.
            Item.Value = (int)Obj;
            PROTO_SETTING.TCM_SETTING Data = new PROTO_SETTING.TCM_SETTING();
            // Each toggle sends a TCM_SETTING with exactly one entry, as command 0 of the setting
            // family, to the depot server.
            Data.Settings.Add(Item);
            GameManager.SendMessage(SendType.Send_Depot, new MessageObject(FAMILY_SETTING, 0, Data));
        }

        /// <summary>
        /// 其他车库数据：只记进数据（界面打开时自己读取），有界面等着的再通知它。
        /// </summary>
        private void OnRoomData(int Type, int Cmd, object Obj)
        {
            // The branches test the payload's runtime type, and the first match wins. Cmd is used
            // only to forward gift shop messages, and Type only to gate business and gift shop, so
            // unmatched payloads are ignored.
            if (Obj is PROTO_ROWLOGIN.TSM_ROWLOGIN_AWARD)               //(44, 0) 连续登录奖励
            {
                DepotMessage.sAwardData = (PROTO_ROWLOGIN.TSM_ROWLOGIN_AWARD)Obj;
                // The award data is stored and isSeqLogin is set before the refresh message, so a
                // listener reads the new award when it handles it.
                DepotMessage.isSeqLogin = true;
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_SeqLogin_Refresh);
            }
            else if (Obj is PROTO_TASK_INFO.TSM_Task_INIT)               //(60, 1) 任务：小红点是完成了还没领的任务
            {
                // Both the task list and the badge count are rebuilt from zero on every init. For
                // example, two task types holding 1 and 2 entries with TS_CANDRAW give a count of
                // 3.
                TankNetDataHolder.sTaskType = new List<PROTO_TASK_INFO.TaskType>(((PROTO_TASK_INFO.TSM_Task_INIT)Obj).vecType);
                TankNetDataHolder.sTaskCornertipsCount = 0;
                foreach (PROTO_TASK_INFO.TaskType Task in TankNetDataHolder.sTaskType)
                {
                    TankNetDataHolder.sTaskCornertipsCount += Task.vecInfo.FindAll(Info => Info.drawstatus == (uint)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_CANDRAW).Count;
                }
                DepotMessage.SendGameMessage((int)MessageTaskType.TASK_INFO_NTY);
            }
            else if (Obj is PROTO_TASK_INFO.TSM_TASK_DRAW)               //(60, 3) 领任务奖励的结果
            {
                DepotMessage.SendGameMessage((int)MessageTaskType.TASK_DRAW, Obj);
            }
            else if (Obj is PROTO_TASK_INFO.TSM_ACTIVE_INIT)             //(60, 2) 活动：小红点是可领取的奖励；
            {                                                            //玩家要打开活动界面时（sActivityOpen ...）车库界面打开它
                // The activity list is copied and its badge recomputed from zero. Here an entry
                // counts when its drawstatus equals ActivityItemState.CanGo cast to uint.
                TankNetDataHolder.sActiveType = new List<PROTO_TASK_INFO.ActiveType>(((PROTO_TASK_INFO.TSM_ACTIVE_INIT)Obj).vecType);
                TankNetDataHolder.sActivityCornertipsCount = 0;
                foreach (PROTO_TASK_INFO.ActiveType Active in TankNetDataHolder.sActiveType)
                {
                    TankNetDataHolder.sActivityCornertipsCount += Active.vecInfo.FindAll(Info => Info.drawstatus == (uint)ActivityItemState.CanGo).Count;
                }
                // The argument is -1 here, while the notice branch below passes a notice id with
                // the same event, so one listener serves both cases.
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Activity_Type_Init, -1);
            }
            else if (Obj is PROTO_TASK_INFO.TSM_ACTIVE_DRAW)             //(60, 4) 领活动奖励的结果
            {
                DepotMessage.SendGameMessage((int)GameMessage.MessageCMD.ACTIVE_DRAW, Obj);
            }
            else if (Obj is PROTO_TASK_INFO.TSM_NoticeInit)              //(60, 5) 新公告：车库界面空下来时打开活动界面的这条公告
            {
                // The notice id is cast to int and carried in the same activity init event.
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Activity_Type_Init, (int)((PROTO_TASK_INFO.TSM_NoticeInit)Obj).id);
            }
            else if (Obj is PROTO_TASK_INFO.TSM_GIFT_DRAW)               //(60, 8) 兑换礼包码的结果
            {
                DepotMessage.SendGameMessage((int)GameMessage.MessageCMD.GIFT_DRAW, Obj);
            }
            else if (Obj is PROTO_LIMIT.TSM_CLIENT_LIMIT)                //(34, 1) 客户端的各项限制
            {
                // The limits are copied before the festival decoration is redrawn, because that
                // redraw depends on them.
                TankNetDataHolder.sClientLimit = new List<PROTO_LIMIT.TCltLimit>(((PROTO_LIMIT.TSM_CLIENT_LIMIT)Obj).limits);
                DepotMessage.UI_Depot_FestivalObj();                    //节日装饰按限制显示
            }
            else if (Obj is PROTO_VIP.TSM_VIP_INFO)                      //(37, 0) VIP 等级与剩余时间
            {
                // The VIP level and remaining time are stored first, then UIDepotDataVIP refreshes
                // the depot display.
                TankNetDataHolder.sVipLv = ((PROTO_VIP.TSM_VIP_INFO)Obj).viplv;
                TankNetDataHolder.sVipLeftTime = ((PROTO_VIP.TSM_VIP_INFO)Obj).lefttime;
                DepotMessage.UIDepotDataVIP();
            }
            else if (Obj is PROTO_NEWVIP.TSM_VIP_PRICEINFO)              //(58, 3) VIP 价格
            {
                // The price message is kept whole so the VIP screen can read it after the update
                // event.
                TankNetDataHolder.mVipPriceMsg = (PROTO_NEWVIP.TSM_VIP_PRICEINFO)Obj;
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Vip_Price_Update);
            }
            else if (Obj is PROTO_FUELSHOP.TSM_FUELSHOP_INFO)            //(49, 0) 油料商店
            {
                TankNetDataHolder.sOilShopInfo = (PROTO_FUELSHOP.TSM_FUELSHOP_INFO)Obj;
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Oil_Refresh);
            }
            else if (Obj is PROTO_FUELSHOP.TSM_FUELSHOP_COUNTDOWN)       //(49, 1) 油料恢复的倒计时
            {
                // Only the two timing values are stored, and no message is posted. Readers pick
                // them up on their own schedule.
                TankNetDataHolder.sOilRemain = ((PROTO_FUELSHOP.TSM_FUELSHOP_COUNTDOWN)Obj).remain;
                TankNetDataHolder.sOilPeriod = ((PROTO_FUELSHOP.TSM_FUELSHOP_COUNTDOWN)Obj).period;
            }
            else if (Obj is PROTO_BLACK_MARKET.TSM_BLACK_MARKET_APPEAR)  //(72, 1) 黑市出现
            {
                TankNetDataHolder.sBlackShopAppear = (PROTO_BLACK_MARKET.TSM_BLACK_MARKET_APPEAR)Obj;
                // The shop data is stored even when no main UI exists. The buttons are touched
                // only when it does.
                if (MainUI.s_MainUI)
                {
                    // ShowBlackShop and the effect run even when the merchant is leaving. The
                    // HidenBlackShop call that follows then leaves the final state hidden.
                    MainUI.s_MainUI.ShowBlackShop();
                    MainUI.s_MainUI.ShowBlackShopEffect();
                    if (!TankNetDataHolder.sBlackShopAppear.szAppear)   //黑市商人离开：关掉黑市和图标
                    {
                        MainUI.s_MainUI.HidenBlackShop();
                    }
                }
            }
            else if (Obj is PROTO_BLACK_MARKET.TSM_BLACK_MARKET_LIST)    //(72, 2) 黑市的商品（打开、刷新）
            {
                // The list is stored statically so a shop opened later shows it, and a shop
                // already open redraws now.
                BlackShopUI.sBlackShopList = (PROTO_BLACK_MARKET.TSM_BLACK_MARKET_LIST)Obj;
                if (BlackShopUI.sBlackShopUI)
                {
                    BlackShopUI.sBlackShopUI.Show();
                }
            }
            else if (Obj is PROTO_BLACK_MARKET.TSM_BLACK_MARKET_BUY_ITEM_RESULT)    //(72, 3) 黑市购买的结果
            {
                // A buy result is only shown by an existing shop panel. With no panel it is
                // dropped.
                if (BlackShopUI.sBlackShopUI)
                {
                    BlackShopUI.sBlackShopUI.BuyResult((PROTO_BLACK_MARKET.TSM_BLACK_MARKET_BUY_ITEM_RESULT)Obj);
                }
            }
            else if (Obj is PROTO_SETTING.TSM_SETTING)                   //(41, 0) 玩家的各项设置
            {
                // The whole settings list is handed to GlobalConfig to apply.
                GlobalConfig.InitSettingMsg(((PROTO_SETTING.TSM_SETTING)Obj).Settings);
            }
            else if (Obj is PROTO_TASK_INFO.TSM_ASSESS)                  //(60, 9) 请玩家评价
            {
                // The rating request is only stored and flagged. UITipPanel decides when to show
                // it.
                UITipPanel.s_AssessData = (PROTO_TASK_INFO.TSM_ASSESS)Obj;
                UITipPanel.s_ShowAess = true;
            }
            else if (Obj is PROTO_CHANNEL_GIFT.TSM_CHANNEL_GIFT_ECHO)    //(70, 0) 渠道
            {
                TankNetDataHolder.sUCActivyChannel = ((PROTO_CHANNEL_GIFT.TSM_CHANNEL_GIFT_ECHO)Obj).channel;
            }
            else if (Obj is PROTO_CHANNEL_GIFT.TSM_CHANNEL_GIFT_INFO)    //(70, 1) 渠道礼包
            {
                TankNetDataHolder.mUCActivyGift = (PROTO_CHANNEL_GIFT.TSM_CHANNEL_GIFT_INFO)Obj;
                DepotMessage.SendGameMessage((int)GameMessage.MessageCMD.UC_ACTIVITY_OPEN, Obj);
            }
            else if (Obj is PROTO_CHANNEL_GIFT.TSM_CHANNEL_GIFT_GET)     //(70, 2) 领渠道礼包的结果
            {
                DepotMessage.SendGameMessage((int)GameMessage.MessageCMD.UC_ACTIVITY_GET_SUCCESS, Obj);
            }
            else if (Obj is PROTO_TESTDRIVE.TSM_TESTDRIVE_INFO)          //(74, 0) 试驾坦克的状态
            {
                // The test-drive state is stored before ShowTestDrive, so a visible panel shows
                // the new state.
                NewerGuideMainUI.sStateInfo = (PROTO_TESTDRIVE.TSM_TESTDRIVE_INFO)Obj;
                ShowTestDrive();
            }
            else if (Obj is PROTO_TESTDRIVE.TSM_TESTDRIVE_ITEM)          //(74, 1) 试驾结束的奖励
            {
                // The reward items are copied into the guide UI's static list, then shown the same
                // way as the state.
                NewerGuideMainUI.sStdItem = new List<PROTO_TESTDRIVE.StdItem>(((PROTO_TESTDRIVE.TSM_TESTDRIVE_ITEM)Obj).items);
                ShowTestDrive();
            }
            else if (Obj is PROTO_MATCH.TSM_ROOM_MODE_OPEN_CONFIG)       //(25, 103) 各模式的开放
            {
                // The mode configuration is only stored, for the mode panel to read.
                MoShiPanelUI.sConfigData = (PROTO_MATCH.TSM_ROOM_MODE_OPEN_CONFIG)Obj;
            }
            else if (Obj is PROTO_RESOURCE_PLUNDER.TSM_SYNC_BASE_DATA)   //(75, 1) 资源争夺战
            {
                // Resource battle data is stored on the panel instance, so it is dropped when that
                // panel does not exist.
                if (ResourceBattleUI.m_ResourceBattleUI)
                {
                    ResourceBattleUI.m_ResourceBattleUI.m_BaseData = (PROTO_RESOURCE_PLUNDER.TSM_SYNC_BASE_DATA)Obj;
                }
            }
            else if (Obj is PROTO_RESOURCE_PLUNDER.TSM_SYNC_DROP_DATA)   //(75, 2)
            {
                if (ResourceBattleUI.m_ResourceBattleUI)
                {
                    // As with the base data, drop data is kept only on a live panel.
                    ResourceBattleUI.m_ResourceBattleUI.m_DropData = (PROTO_RESOURCE_PLUNDER.TSM_SYNC_DROP_DATA)Obj;
                }
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_LIST)                //(63, 1) 好友列表
            {
                // A full friend list replaces the old one with a copy, then the list refresh is
                // posted.
                TankNetDataHolder.sFriendsList = new List<PROTO_FRIEND.TCltFriendInfo>(((PROTO_FRIEND.TSM_FRIEND_LIST)Obj).friends);
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_FriendListRefresh);
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_CHAT)                //(63, 11) 好友聊天：未读的留着小红点
            {
                // Each chat is appended to both sFriendChatMsgList and sFriendCopyChatMsgList, and
                // then to any open quick-chat view through the append event.
                TankNetDataHolder.sFriendChatMsgList.Add((PROTO_FRIEND.TSM_FRIEND_CHAT)Obj);
                TankNetDataHolder.sFriendCopyChatMsgList.Add((PROTO_FRIEND.TSM_FRIEND_CHAT)Obj);
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_KuaiJieChat_Append, Obj);
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_INFO)                //(63, 3) 按名字找到的玩家，没有这个玩家时为空
            {
                // info is forwarded as is, so the search UI receives null when no player has that
                // name.
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_SearchFriendResult, ((PROTO_FRIEND.TSM_FRIEND_INFO)Obj).info);
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_APPEND)              //(63, 4) 列表中加了一个玩家
            {
                PROTO_FRIEND.TCltFriendInfo Info = ((PROTO_FRIEND.TSM_FRIEND_APPEND)Obj).info;
                // Removing by szID before adding keeps one entry per id. Appending a player
                // already listed replaces the entry and moves it to the end.
                TankNetDataHolder.sFriendsList.RemoveAll((PROTO_FRIEND.TCltFriendInfo Friend) => Friend.szID == Info.szID);
                TankNetDataHolder.sFriendsList.Add(Info);
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_FriendListRefresh);
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_MOVE)                //(63, 5) 关系改变（加为好友、屏蔽）
            {
                PROTO_FRIEND.TSM_FRIEND_MOVE Data = (PROTO_FRIEND.TSM_FRIEND_MOVE)Obj;
                // Find returns null when the player is not listed. Then only the refresh is sent
                // and no entry is changed.
                PROTO_FRIEND.TCltFriendInfo Info = TankNetDataHolder.sFriendsList.Find((PROTO_FRIEND.TCltFriendInfo Friend) => Friend.szID == Data.szID);
                if (Info != null)
                {
                    Info.eType = Data.eType;
                }
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_FriendListRefresh);
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_REMOVE)              //(63, 6) 删除了一个玩家
            {
                string Id = ((PROTO_FRIEND.TSM_FRIEND_REMOVE)Obj).szID;
                // The id is taken into a local before the lambda, and every entry with that szID
                // is removed.
                TankNetDataHolder.sFriendsList.RemoveAll((PROTO_FRIEND.TCltFriendInfo Friend) => Friend.szID == Id);
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_FriendListRefresh);
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_OFFLINE_MSG)         //(63, 12) 好友的离线留言
            {
                TankNetDataHolder.sFriendOffMsgList.Add((PROTO_FRIEND.TSM_FRIEND_OFFLINE_MSG)Obj);
                // The message is kept and bSocialHaveOffMsg is raised, with no event posted.
                TankNetDataHolder.bSocialHaveOffMsg = true;
            }
            else if (Type == FAMILY_BUSINESS && Obj is PROTO_BUSINESS.TSM_BUSINESS)   //(59, 2) 充值列表：购买面板记下并列出
            {
                // The family is checked as well as the type, so a TSM_BUSINESS under any other
                // family does not reach the purchase list.
                DepotMessage.SendGameMessage(ShopMsgType.Businesslist_Mine, Obj);
            }
            else if (Obj is PROTO_BUSINESS.TSM_INITITEM_NEW)             //(59, 3) 充值项的钻石数、赠送与限购
            {
                // The item details are copied into BuyPanelController's static list for the
                // purchase panel.
                BuyPanelController.mInitItemNew = new List<PROTO_BUSINESS.TItemInfo>(((PROTO_BUSINESS.TSM_INITITEM_NEW)Obj).items);
            }
            else if (Type == FAMILY_GIFTPACKAGESHOP)                     //(69, x) 礼包商店；(69, 4) 是用礼包得到的物品
            {
                // Every message of this family goes to the shop panel. A TSM_GETITEM_LIST also
                // opens the gift detail view.
                ShopUIPanel.OnReceiveNetMessage(Cmd, Obj);
                if (Obj is PROTO_GIFTPACKAGESHOP.TSM_GETITEM_LIST)
                {
                    DepotMessage.SendGameMessage((int)GameMessageEvent.UI_LIBao_DeTail, Obj);
                }
            }
            else if (Obj is PROTO_CUSTOMTEAM.TSM_SEND_CHAT)              //(64, 3) 组队聊天
            {
                // The queue is created on the first team chat. Each message is enqueued and
                // counted in mTeamChatCount.
                if (TankNetDataHolder.sChatDataList == null)
                {
                    TankNetDataHolder.sChatDataList = new Queue<PROTO_CUSTOMTEAM.TSM_SEND_CHAT>();
                }
                TankNetDataHolder.sChatDataList.Enqueue((PROTO_CUSTOMTEAM.TSM_SEND_CHAT)Obj);
                TankNetDataHolder.mTeamChatCount++;
            }
        }

        //车库正显示着时，试驾的面板跟着新状态换（车库打开时 DepotVisibleOrNot 也会显示它）
        private void ShowTestDrive()
        {
            // The panel is refreshed only when the depot is open and the guide panel instance
            // exists. Otherwise the stored data waits for the next show.
            if (DepotVisibleOrNot.isOpen && NewerGuideMainUI.sMainUI)
            {
                NewerGuideMainUI.sMainUI.Show();
            }
        }

        //------------------------ 功能模块 PROTO_MODULE (65) ------------------------//
        //抽奖、渠道活动开放时记下，关闭时去掉
        private void OnModule(object Obj)
        {
            // An open message stores its payload for the lottery or channel module, and a close
            // message sets it back to null. Module ids other than these two are ignored.
            if (Obj is PROTO_MODULE.TSM_MODULE_OPEN)
            {
                PROTO_MODULE.TSM_MODULE_OPEN Open = (PROTO_MODULE.TSM_MODULE_OPEN)Obj;
                if (Open.moduleid == (uint)PROTO_MODULE.MODULE_ID.MODULE_CHOUJIANG)
                {
                    TankNetDataHolder.mChouJiangOpen = Open;
                }
                else if (Open.moduleid == (uint)PROTO_MODULE.MODULE_ID.MODULE_UC_ACTIVITY)
                {
                    TankNetDataHolder.mUCActiveOpen = Open;
                    //渠道礼包要带上渠道，先问一次
                    DepotMessage.SendUCChannel();
                }
            }
            else if (Obj is PROTO_MODULE.TSM_MODULE_CLOSE)
            {
                PROTO_MODULE.TSM_MODULE_CLOSE Close = (PROTO_MODULE.TSM_MODULE_CLOSE)Obj;
                if (Close.moduleid == (uint)PROTO_MODULE.MODULE_ID.MODULE_CHOUJIANG)
                {
                    // A null value marks the module as closed to any code that tests these
                    // holders.
                    TankNetDataHolder.mChouJiangOpen = null;
                }
                else if (Close.moduleid == (uint)PROTO_MODULE.MODULE_ID.MODULE_UC_ACTIVITY)
                {
                    TankNetDataHolder.mUCActiveOpen = null;
                }
            }
        }

        //------------------------ 轮盘 PROTO_ROULETTE (66) ------------------------//
        //交给抽奖界面（LotteryUI）和车库的抽奖按钮（免费次数）
        private void OnRoulette(int Cmd, object Obj)
        {
            // Each command maps one-to-one to a lottery event, and the payload is passed
            // unchanged. Commands outside 1 to 8 are ignored.
            switch (Cmd)
            {
                case 1: DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Lottery_FreeNumber, Obj); break;     //TSM_FREETIMES
                case 2: DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Lottery_info, Obj); break;           //TSM_ROULETTE
                case 3: DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Lottery_stoppos, Obj); break;        //TSM_STOPPOS
                case 4: DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Lottery_rewards, Obj); break;        //TSM_REWARDS
                case 5: DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Lottery_limit, Obj); break;          //TSM_LIMIT
                case 6: DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Lottery_stoppos10, Obj); break;      //TSM_STOPPOS10
                case 7: DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Lottery_firstshoot, Obj); break;     //TSM_FIRST_SHOOT
                case 8: DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Lottery_imglist, Obj); break;        //TSM_IMGLIST
            }
        }

        //------------------------ 玩家 PROTO_SUMMONER (21) ------------------------//
        private void OnSummoner(int Cmd, object Obj)
        {
            // Player is read before the first switch. Case 100 replaces sPlayer but returns, so
            // the stale local is never used for field updates.
            TCltRoomSummoner Player = TankNetDataHolder.sPlayer;
            switch (Cmd)
            {
                case 100:   //TSM_ROOM_SUMMONER：登录后的玩家数据
                    {
                        // With no summoner payload, the method returns before marking data loaded
                        // or finishing the loading screen.
                        TSM_ROOM_SUMMONER Data = Obj as TSM_ROOM_SUMMONER;
                        if (Data == null)
                        {
                            return;
                        }
                        TankNetDataHolder.sPlayer = Data.Summoner;
                        // The player is stored and the loaded flag set before the depot UI update
                        // and the end of scene loading, so both see complete data.
                        TankNetDataHolder.sIsFinishHandleBaseInfo = true;
                        DepotMessage.UIDepotDataUpdate(Data.Summoner);
                        //车库场景在等服务器数据
                        AsynLoadScene.StaticNetFinishLoading();
                    }
                    return;
                case 101:   //TSM_ROOM_CREATESUMMONFAIL
                    if (Obj is TSM_ROOM_CREATESUMMONFAIL)
                    {
                        DepotMessage.UICreateRoleErrorUpdate((TSM_ROOM_CREATESUMMONFAIL)Obj);
                    }
                    return;
                case 102:   //TSM_ROOM_MESSAGE：还没有角色，先创建角色
                    // This path also ends the scene loading, like case 100, but after setting
                    // isCreateRole and opening role creation instead of filling player data.
                    DepotMessage.isCreateRole = true;
                    DepotMessage.UICreateRoleUpdate();
                    AsynLoadScene.StaticNetFinishLoading();
                    return;
                case 115:   //TSM_ROOM_RES_NAME_CHANGE：改名价格
                    if (Obj is TSM_ROOM_RES_NAME_CHANGE)
                    {
                        DepotMessage.UIDepotDataResNameChange((TSM_ROOM_RES_NAME_CHANGE)Obj);
                    }
                    return;
                case 116:   //TSM_ROOM_SET_NAME_ERR
                    if (Obj is TSM_ROOM_SET_NAME_ERR)
                    {
                        DepotMessage.UIDepotDataResNameChangeERROR((TSM_ROOM_SET_NAME_ERR)Obj);
                    }
                    return;
                case 117:   //TSM_ROOM_UPDATE_NAME
                    if (Obj is TSM_ROOM_UPDATE_NAME)
                    {
                        DepotMessage.UIDepotDataResNameChangeOK((TSM_ROOM_UPDATE_NAME)Obj);
                    }
                    return;
            }

            //以下是玩家某一项数值的更新，没有玩家数据时不处理
            if (Player == null)
            {
                return;
            }
            // The second switch holds only per-field updates. Each casts with as and does nothing
            // on a null or wrong-typed payload.
            switch (Cmd)
            {
                case 103:   //TSM_ROOM_UPDATE_LEVEL
                    {
                        TSM_ROOM_UPDATE_LEVEL Data = Obj as TSM_ROOM_UPDATE_LEVEL;
                        if (Data != null)
                        {
                            // The raw level message is kept in DepotMessage before the player
                            // fields change, then the whole player object goes to the UI.
                            DepotMessage.BackupUpdateLevel = Data;
                            Player.Level = Data.Level;
                            Player.Rank_Name = Data.Rank_Name;
                            Player.upgrade_exp = Data.upgrade_exp;
                            DepotMessage.UIDepotDataUpdate_Level(Player);
                        }
                    }
                    break;
                case 104:   //TSM_ROOM_UPDATE_EXP
                    {
                        TSM_ROOM_UPDATE_EXP Data = Obj as TSM_ROOM_UPDATE_EXP;
                        if (Data != null)
                        {
                            // The last experience message is also kept as a backup before the
                            // field and display change.
                            DepotMessage.BackupUpdateEXP = Data;
                            Player.Exp = Data.Exp;
                            DepotMessage.UIDepotDataUpdate_Exp(Data.Exp);
                        }
                    }
                    break;
                case 105:   //TSM_ROOM_UPDATE_SILVER
                    {
                        TSM_ROOM_UPDATE_SILVER Data = Obj as TSM_ROOM_UPDATE_SILVER;
                        if (Data != null)
                        {
                            Player.Silver = Data.Silver;
                            DepotMessage.UIDepotDataUpdate_Silver(Data.Silver);
                        }
                    }
                    break;
                case 106:   //TSM_ROOM_UPDATE_FUEL
                    {
                        TSM_ROOM_UPDATE_FUEL Data = Obj as TSM_ROOM_UPDATE_FUEL;
                        if (Data != null)
                        {
                            Player.Fuel = Data.Fuel;
                            // Fuel uses the same oil refresh event as the fuel shop info in
                            // OnRoomData, so one listener redraws both.
                            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Oil_Refresh);
                        }
                    }
                    break;
                case 107:   //TSM_ROOM_UPDATE_RESEXP
                    {
                        TSM_ROOM_UPDATE_RESEXP Data = Obj as TSM_ROOM_UPDATE_RESEXP;
                        if (Data != null)
                        {
                            Player.ResExp = Data.ResExp;
                            // ResExp is cast to uint for the UI call, while the player field keeps
                            // the received type.
                            DepotMessage.UIDepotDataUpdate_Resexp((uint)Data.ResExp);
                        }
                    }
                    break;
                case 108:   //TSM_ROOM_UPDATE_SUMFIGHTCOUNT
                    {
                        TSM_ROOM_UPDATE_SUMFIGHTCOUNT Data = Obj as TSM_ROOM_UPDATE_SUMFIGHTCOUNT;
                        if (Data != null)
                        {
                            Player.SumFightCount = Data.SumFightCount;
                            DepotMessage.UIDepotDataUpdate_SUMFIGHTCOUNT(Player);
                        }
                    }
                    break;
                case 109:   //TSM_ROOM_UPDATE_LASTFIGHTTIME
                    {
                        TSM_ROOM_UPDATE_LASTFIGHTTIME Data = Obj as TSM_ROOM_UPDATE_LASTFIGHTTIME;
                        if (Data != null)
                        {
                            Player.LastFightTime = Data.LastFightTime;
                            DepotMessage.UIDepotDataUpdate_LastFightTime(Data.LastFightTime);
                        }
                    }
                    break;
                case 110:   //TSM_ROOM_UPDATE_KILLCOUNT
                    {
                        TSM_ROOM_UPDATE_KILLCOUNT Data = Obj as TSM_ROOM_UPDATE_KILLCOUNT;
                        if (Data != null)
                        {
                            Player.KillCount = Data.KillCount;
                            DepotMessage.UIDepotDataUpdate_KILLCOUNT(Player);
                        }
                    }
                    break;
                case 111:   //TSM_ROOM_UPDATE_DAMAGE
                    {
                        TSM_ROOM_UPDATE_DAMAGE Data = Obj as TSM_ROOM_UPDATE_DAMAGE;
                        if (Data != null)
                        {
                            Player.SumDamage = Data.SumDamage;
                            DepotMessage.UIDepotDataUpdate_DAMAGE(Player);
                        }
                    }
                    break;
                case 112:   //TSM_ROOM_UPDATE_DIECOUNT
                    {
                        TSM_ROOM_UPDATE_DIECOUNT Data = Obj as TSM_ROOM_UPDATE_DIECOUNT;
                        if (Data != null)
                        {
                            Player.DieCount = Data.DieCount;
                            DepotMessage.UIDepotDataUpdate_DieCount(Data.DieCount);
                        }
                    }
                    break;
                case 113:   //TSM_ROOM_UPDATE_ATKCOUNT
                    {
                        TSM_ROOM_UPDATE_ATKCOUNT Data = Obj as TSM_ROOM_UPDATE_ATKCOUNT;
                        if (Data != null)
                        {
                            Player.AtkCount = Data.AtkCount;
                            DepotMessage.UIDepotDataUpdate_AtkCount(Data.AtkCount);
                        }
                    }
                    break;
                case 114:   //TSM_ROOM_UPDATE_ATKOKCOUNT
                    {
                        TSM_ROOM_UPDATE_ATKOKCOUNT Data = Obj as TSM_ROOM_UPDATE_ATKOKCOUNT;
                        if (Data != null)
                        {
                            Player.AtkokCount = Data.AtkokCount;
                            DepotMessage.UIDepotDataUpdate_AtkokCount(Data.AtkokCount);
                        }
                    }
                    break;
                case 118:   //TSM_ROOM_UPDATE_MERITORIOUS
                    {
                        TSM_ROOM_UPDATE_MERITORIOUS Data = Obj as TSM_ROOM_UPDATE_MERITORIOUS;
                        if (Data != null)
                        {
                            Player.Meritorious = Data.Meritorious;
                            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Update_Meritorious_Msg);
                        }
                    }
                    break;
                case 119:   //TSM_ROOM_UPDATE_MEDAL
                    {
                        TSM_ROOM_UPDATE_MEDAL Data = Obj as TSM_ROOM_UPDATE_MEDAL;
                        if (Data != null)
                        {
                            Player.Medal = Data.Medal;
                            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Member_Update_Medal);
                        }
                    }
                    break;
            }
        }

        //------------------------ 钻石 PROTO_GOLD (38) ------------------------//
        private void OnGold(int Cmd, object Obj)
        {
            // Gold is stored only for command 1 with a matching payload. Any other command or type
            // changes nothing.
            PROTO_GOLD.TSM_GOLD_UPDATE Data = Obj as PROTO_GOLD.TSM_GOLD_UPDATE;
            if (Cmd == 1 && Data != null)
            {
                TankNetDataHolder.sGold = Data.Gold;
                DepotMessage.UIDepotDataUpdate_Gold(Data);
            }
        }

        //------------------------ 物品 PROTO_ITEM_PACK (39) ------------------------//
        private static List<TCltItemInfo> GetPack(uint Pack)
        {
            // Returns the live list, not a copy, so callers edit the stored pack directly.
            return Pack == PACK_USE ? TankNetDataHolder.sUseItems : TankNetDataHolder.sItems;
        }

        /// <summary>
        /// A linear search by ItemID that returns the first match or -1. For example, in a list
        /// with IDs a, b, c, searching b gives 1 and searching d gives -1.
        /// </summary>
        private static int FindItem(List<TCltItemInfo> List, string ItemID)
        {
            for (int i = 0; i < List.Count; i++)
            {
                if (List[i].ItemID == ItemID)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 物品变化后打上需要刷新的标记：背包、战斗格子和仓库界面下次打开时（Start、OnEnable 调
        /// DepotMessage 的 Init）按标记重建整张表。不在这里生成整张表：没有打开的界面收不到它，
        /// 标记却被用掉了（全部物品在登录时就到，那时背包还没有打开过）。
        /// </summary>
        private static void MarkItemUI()
        {
            // These three flags make the package, battle slot and depot screens rebuild their
            // tables from the lists on their next open.
            OnPackageDataUpdate.s_PackageItemNeddUpdate = true;
            OnPackageDataUpdate.s_UseItemNeedUpdate = true;
            OnDepotDataUpdate.s_DepotItemNeddUpdate = true;
        }

        /// <summary>
        /// 打开着的界面只收到这一件的变化：Item 放入或换掉（DepotMessage 的 Add），Item 为 null 时
        /// 去掉 ItemID（Remove）；界面按物品号或格子找到它。
        /// </summary>
        private static void ItemUI(uint Pack, string ItemID, TCltItemInfo Item)
        {
            // The use pack updates only the battle slot view. Any other pack updates both the
            // package and depot screens, with Item null meaning remove by ItemID.
            if (Pack == PACK_USE)
            {
                if (Item != null) DepotMessage.UIUseItemAdd(Item);
                else DepotMessage.UIUseItemRemove(ItemID);
            }
            else if (Item != null)
            {
                DepotMessage.UIPackageAdd(Item);
                DepotMessage.UIDepotItemAdd(Item);
            }
            else
            {
                DepotMessage.UIPackageRemove(ItemID);
                DepotMessage.UIDepotITemRemove(ItemID);
            }
        }

        private void OnItemPack(int Cmd, object Obj)
        {
            switch (Cmd)
            {
                case 0:     //TSM_ITEM_PACK：全部物品
                    {
                        TSM_ITEM_PACK Data = Obj as TSM_ITEM_PACK;
                        if (Data == null)
                        {
                            return;
                        }
                        // Both lists are copied from the payload. No per-item screen calls happen,
                        // because MarkItemUI after the switch flags every table for rebuild.
                        TankNetDataHolder.sItems = new List<TCltItemInfo>(Data.Items);
                        TankNetDataHolder.sUseItems = new List<TCltItemInfo>(Data.UseItems);
                        OnPackageDataUpdate.s_HasGetPackData = true;
                        //有了物品，主界面补满战斗格子（DepotMessage.AutoBuy，每个主界面一次）
                        MainUI.s_CanAutoBuy = true;
                    }
                    break;
                case 2:     //TSM_ITEM_ADD
                    {
                        TSM_ITEM_ADD Data = Obj as TSM_ITEM_ADD;
                        if (Data == null)
                        {
                            return;
                        }
                        // The item is appended to the pack chosen by Data.Pack, then added in any
                        // open screen.
                        GetPack(Data.Pack).Add(Data.Item);
                        ItemUI(Data.Pack, Data.Item.ItemID, Data.Item);
                    }
                    break;
                case 3:     //TSM_ITEM_DEL
                    {
                        TSM_ITEM_DEL Data = Obj as TSM_ITEM_DEL;
                        if (Data == null)
                        {
                            return;
                        }
                        List<TCltItemInfo> List = GetPack(Data.Pack);
                        // The list entry is removed only when found, but the screen removal is
                        // sent either way, so open views drop the ID in both cases.
                        int Index = FindItem(List, Data.ItemID);
                        if (Index >= 0)
                        {
                            List.RemoveAt(Index);
                        }
                        ItemUI(Data.Pack, Data.ItemID, null);
                    }
                    break;
                case 1:     //TSM_ITEM_MOVE
                case 4:     //TSM_ITEM_UPDATE
                    {
                        //移动与数量变化都带着物品的新状态
                        TCltItemInfo Item = null;
                        // A move or update payload without a pack of its own lands in the main
                        // list by default.
                        uint Pack = PACK_DEPOT;
                        if (Obj is TSM_ITEM_MOVE)
                        {
                            Item = ((TSM_ITEM_MOVE)Obj).Item;
                            Pack = ((TSM_ITEM_MOVE)Obj).Pack;
                            //先从两个包中去掉旧的
                            int Old = FindItem(TankNetDataHolder.sItems, Item.ItemID);
                            if (Old >= 0)
                            {
                                TankNetDataHolder.sItems.RemoveAt(Old);
                                ItemUI(PACK_DEPOT, Item.ItemID, null);
                            }
                            Old = FindItem(TankNetDataHolder.sUseItems, Item.ItemID);
                            if (Old >= 0)
                            {
                                TankNetDataHolder.sUseItems.RemoveAt(Old);
                                ItemUI(PACK_USE, Item.ItemID, null);
                            }
                        }
                        else if (Obj is TSM_ITEM_UPDATE)
                        {
                            Item = ((TSM_ITEM_UPDATE)Obj).Item;
                            Pack = ((TSM_ITEM_UPDATE)Obj).Pack;
                        }
                        // If neither type matched, Item is still null and the method returns
                        // before the list edit and MarkItemUI.
                        if (Item == null)
                        {
                            return;
                        }
                        List<TCltItemInfo> List = GetPack(Pack);
                        int Index = FindItem(List, Item.ItemID);
                        // An existing entry is replaced in place, keeping its position. An item
                        // not found is appended, as after a move.
                        if (Index >= 0)
                        {
                            List[Index] = Item;
                        }
                        else
                        {
                            List.Add(Item);
                        }
                        ItemUI(Pack, Item.ItemID, Item);
                    }
                    break;
                default:
                    // Unknown commands return here, so only the five handled ones reach
                    // MarkItemUI.
                    return;
            }
            // Reached after every handled case that breaks, so full lists and single changes both
            // leave the rebuild flags set.
            MarkItemUI();
        }

        //------------------------ 坦克 PROTO_TANK (35) ------------------------//
        private void OnTank(int Cmd, object Obj)
        {
            switch (Cmd)
            {
                case 0:     //TSM_TANK_LIST
                    {
                        TSM_TANK_LIST Data = Obj as TSM_TANK_LIST;
                        if (Data != null)
                        {
                            // The tank list is replaced with a copy. Incremental add and delete
                            // below edit this same list.
                            TankNetDataHolder.sTanks = new List<TCltTankInfo>(Data.Tanks);
                            //整个坦克列表：先清掉坦克表中以前记着的实例ID（换了帐号）
                            if (DataManager.s_TankList != null)
                            {
                                // Every row's instance id is cleared first, so rows for tanks no
                                // longer owned end up null, and owned tanks are then written back
                                // in the loop.
                                foreach (DataResearchData Row in DataManager.s_TankList.Values)
                                {
                                    Row.m_InsTankId = null;
                                }
                            }
                            for (int i = 0; i < Data.Tanks.Count; i++)
                            {
                                // Each owned tank writes its instance id into its table row, keyed
                                // by StdID.
                                SetInsTankId(Data.Tanks[i], Data.Tanks[i].Id);
                            }
                            DepotMessage.UIDepotDataMaxTankLevel();
                        }
                    }
                    break;
                case 1:     //TSM_TANK_ADD
                    {
                        TSM_TANK_ADD Data = Obj as TSM_TANK_ADD;
                        if (Data != null)
                        {
                            // This appends to the list created by TSM_TANK_LIST, with the table
                            // row and the maximum level updated to match.
                            TankNetDataHolder.sTanks.Add(Data.Tank);
                            SetInsTankId(Data.Tank, Data.Tank.Id);
                            DepotMessage.UIDepotDataMaxTankLevel();
                            //研发成功：研发面板把新坦克放进空车位
                            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Refresh_TankDev_Dev_Result, Data.Tank);
                        }
                    }
                    break;
                case 2:     //TSM_TANK_DEL
                    {
                        TSM_TANK_DEL Data = Obj as TSM_TANK_DEL;
                        if (Data != null)
                        {
                            // The tank is looked up before removal so its table row can be
                            // cleared, because after RemoveAll its StdID is gone.
                            TCltTankInfo Tank = TankNetDataHolder.sTanks.Find((TCltTankInfo T) => T.Id == Data.Id);
                            if (Tank != null)
                            {
                                SetInsTankId(Tank, null);
                            }
                            TankNetDataHolder.sTanks.RemoveAll((TCltTankInfo T) => T.Id == Data.Id);
                            TankNetDataHolder.sSelTanks.RemoveAll((TCltTankSelInfo T) => T.Id == Data.Id);
                            // The current index is reset when it no longer fits the shorter
                            // selected list. For example, with 3 selected at index 2, deleting one
                            // leaves a count of 2, so the index becomes 0.
                            if (TankNetDataHolder.sCurTankIndex >= TankNetDataHolder.sSelTanks.Count)
                            {
                                TankNetDataHolder.sCurTankIndex = 0;
                            }
                            DepotMessage.UIDepotDataMaxTankLevel();
                            //研发所关掉这辆坦克的信息；车库换回第一辆坦克
                            DepotMessage.SendGameMessage((int)MiniGamer_Msg.STRENGTH_UI_IMPROVE_FINISH, Data.Id);
                            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_TankDelUpdate);
                        }
                    }
                    break;
                case 3:     //TSM_TANK_SELECT：已选坦克
                    {
                        TSM_TANK_SELECT Data = Obj as TSM_TANK_SELECT;
                        if (Data != null)
                        {
                            // The same reset applies when the whole selected list is replaced. An
                            // empty list also gives index 0.
                            TankNetDataHolder.sSelTanks = new List<TCltTankSelInfo>(Data.SelTanks);
                            if (TankNetDataHolder.sCurTankIndex >= TankNetDataHolder.sSelTanks.Count)
                            {
                                TankNetDataHolder.sCurTankIndex = 0;
                            }
                        }
                    }
                    break;
                case 4:     //TSM_TANK_SELECT_APPEND：放入车位（研发所的车库把它加进已选坦克）
                    // The slot add and remove commands are only forwarded to the research screen,
                    // with no stored list changed here.
                    DepotMessage.SendGameMessage((int)MiniGamer_Msg.RESEARCH_ADD_TANK, Obj);
                    break;
                case 5:     //TSM_TANK_SELECT_REMOVE：移出车位
                    DepotMessage.SendGameMessage((int)MiniGamer_Msg.RESEARCH_DEL_TANK, Obj);
                    break;
                case 7:     //TSM_TANK_INTENSIFY_UPDATE：一个部位的强化等级
                    {
                        TSM_TANK_INTENSIFY_UPDATE Data = Obj as TSM_TANK_INTENSIFY_UPDATE;
                        // The update applies only after TSM_TANK_INTENSIFY has filled sParts.
                        // Every entry with the same id is replaced with the new record.
                        if (Data != null && TankNetDataHolder.sParts != null)
                        {
                            for (int i = 0; i < TankNetDataHolder.sParts.Count; i++)
                            {
                                if (TankNetDataHolder.sParts[i].id == Data.Intensify.id)
                                {
                                    TankNetDataHolder.sParts[i] = Data.Intensify;
                                }
                            }
                            //强化界面显示新的等级，研发面板刷新部件科技等级的要求
                            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Package_Refresh_Strength, Data);
                            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Refresh_TankInfoStrengthLevel);
                        }
                    }
                    break;
                case 8:     //TSM_TANK_DURABLE_UPDATE：维修后的耐久
                    {
                        TSM_TANK_DURABLE_UPDATE Data = Obj as TSM_TANK_DURABLE_UPDATE;
                        // A null payload or an unknown tank id skips the update. The selection
                        // item is refreshed only when it shows that same tank.
                        TCltTankInfo Tank = Data == null ? null : DataManager.GetTankInfo(Data.Id);
                        if (Tank != null)
                        {
                            Tank.Durable = Data.Durable;
                            Tank.DurableExpense = Data.DurableExpense;
                            if (TankSelectItem.s_curSelectItem != null && TankSelectItem.s_curSelectItem.m_TankID == Tank.Id)
                            {
                                TankSelectItem.s_curSelectItem.RePaireBuyInfo(Tank);
                            }
                        }
                    }
                    break;
                case 9:     //TSM_TANK_ORNAMENT_UPDATE：坦克换上的涂装
                    DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Paint_Item_Update, Obj);
                    break;
                case 13:    //TSM_TANK_ORNAMENT_ADD：买到的涂装
                    DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Paint_Item_ADD, Obj);
                    break;
                case 14:    //TSM_TANK_ORNAMENT_DEL：到期的涂装
                    DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Paint_Item_DEL, Obj);
                    break;
                case 19:    //TSM_TANK_PARTS_CHG：一个配件的变化
                    // A wrong-typed payload becomes null, which OnPartsChange rejects at its
                    // start.
                    OnPartsChange(Obj as TSM_TANK_PARTS_CHG);
                    break;
                case 20:    //TSM_TANK_PARTS_SLOT_COUNT：买到配件槽
                    {
                        TSM_TANK_PARTS_SLOT_COUNT Data = Obj as TSM_TANK_PARTS_SLOT_COUNT;
                        // The slot count is stored on the owned tank before the slot event is
                        // sent. An unknown tank id changes nothing.
                        TCltTankInfo Tank = Data == null ? null : DataManager.GetTankInfo(Data.TankId);
                        if (Tank != null)
                        {
                            Tank.PartsSlot = Data.PartsSlot;
                            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Update_Unit_Tank_SLOT_COUNT, Data);
                        }
                    }
                    break;
                case 25:    //TSM_TANK_EVOLUTION_UPDATE：升阶后的阶数
                    {
                        TSM_TANK_EVOLUTION_UPDATE Data = Obj as TSM_TANK_EVOLUTION_UPDATE;
                        if (Data != null)
                        {
                            // The evolution level is stored through DataManager, then the same
                            // payload goes out under two message ids.
                            DataManager.SetCurTankEvolutionLevel(Data.TankId, Data.EvolutionLevel);
                            DepotMessage.SendGameMessage(Protocol.TCM_TANK_EVOLUTION, Data);
                            DepotMessage.SendGameMessage((int)ENUM_MobileMessage.EMESSAGE_ID_REFRESH_TOPUPGRADE_DATA, Data);
                        }
                    }
                    break;
                case 11:    //TSM_TANK_SELECT_COUNT：车库位置数
                    {
                        TSM_TANK_SELECT_COUNT Data = Obj as TSM_TANK_SELECT_COUNT;
                        if (Data != null)
                        {
                            // The garage count is cast to int for the holder, and the raw count
                            // goes to the research screen.
                            TankNetDataHolder.CangkuCount = (int)Data.Count;
                            //买到车位：研发所的车库把点中的购买车位变成空车位
                            DepotMessage.SendGameMessage((int)MiniGamer_Msg.UPDATE_CANGKU_TANK, Data.Count);
                        }
                    }
                    break;
                case 12:    //TSM_TANK_ORNAMENT_LIST：拥有的涂装
                    {
                        TSM_TANK_ORNAMENT_LIST Data = Obj as TSM_TANK_ORNAMENT_LIST;
                        if (Data != null)
                        {
                            // The ornament list is replaced with a copy. Later changes to it
                            // arrive only as events for the paint screens.
                            TankNetDataHolder.sOrnamentItems = new List<TCltOrnament>(Data.Ornaments);
                        }
                    }
                    break;
                case 18:    //TSM_TANK_INTENSIFY_EXPENSE：一键强化的费用，显示在一键强化的确认框上
                    if (Obj is TSM_TANK_INTENSIFY_EXPENSE)
                    {
                        DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Strength_OneKey_Update, ((TSM_TANK_INTENSIFY_EXPENSE)Obj).Expense);
                    }
                    break;
                case 16:    //TSM_TANK_INTENSIFY_COOLDOWN
                    {
                        TSM_TANK_INTENSIFY_COOLDOWN Data = Obj as TSM_TANK_INTENSIFY_COOLDOWN;
                        if (Data != null)
                        {
                            TankNetDataHolder.sTankCoolDown = new List<TCltIntensifyCoolDown>(Data.CoolDowns);
                            // The loop stops at the shorter of the two lengths. For example, 5
                            // cooldowns with a totals array of 4 copy only the first 4, and with 2
                            // cooldowns, slots 2 and 3 keep their old totals.
                            for (int i = 0; i < TankNetDataHolder.sTankCoolDown.Count && i < TankNetDataHolder.sTankCoolDownTotals.Length; i++)
                            {
                                TankNetDataHolder.sTankCoolDownTotals[i] = TankNetDataHolder.sTankCoolDown[i].ExpirationTime;
                            }
                            //强化界面显示冷却
                            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Package_Refresh_StrengthCoolTime);
                        }
                    }
                    break;
                case 15:    //TSM_TANK_CARPORT_PRICE：车库位置的价格
                    {
                        TSM_TANK_CARPORT_PRICE Data = Obj as TSM_TANK_CARPORT_PRICE;
                        if (Data != null)
                        {
                            // The carport prices are replaced with a copy and no event is posted.
                            TankNetDataHolder.sCarPostPrice = new List<TCltCarportPrice>(Data.Prices);
                        }
                    }
                    break;
                case 17:    //TSM_TANK_GOLDTANK_LIST：金色坦克的价格
                    {
                        TSM_TANK_GOLDTANK_LIST Data = Obj as TSM_TANK_GOLDTANK_LIST;
                        if (Data != null)
                        {
                            // The gold tank prices are replaced with a copy, again without an
                            // event.
                            TankNetDataHolder.sGoldTanks = new List<TCltGoldTank>(Data.GoldTanks);
                        }
                    }
                    break;
                case 24:    //TSM_TANK_HOTSELL
                    {
                        TSM_TANK_HOTSELL Data = Obj as TSM_TANK_HOTSELL;
                        if (Data != null)
                        {
                            // The hot-sell list is replaced with a copy.
                            TankNetDataHolder.sTankHotSell = new List<TCltHotSell>(Data.HotSells);
                        }
                    }
                    break;
                case 6:     //TSM_TANK_INTENSIFY：全部部位的强化等级
                    {
                        TSM_TANK_INTENSIFY Data = Obj as TSM_TANK_INTENSIFY;
                        if (Data != null)
                        {
                            // This full strengthen list is what case 7 later edits entry by entry.
                            TankNetDataHolder.sParts = new List<TCltIntensifyInfo>(Data.Intensifys);
                        }
                    }
                    break;
            }
        }

        //坦克表中这辆坦克的一行记着玩家这辆坦克的实例ID（研发所、坦克信息按战车ID读它）
        private static void SetInsTankId(TCltTankInfo Tank, string Id)
        {
            // The row is keyed by StdID turned into a string and cast with as, so a missing table
            // or a row that is not DataResearchData leaves nothing to set.
            DataResearchData Data = DataManager.s_TankList == null ? null : DataManager.s_TankList[Tank.StdID + string.Empty] as DataResearchData;
            if (Data != null)
            {
                Data.m_InsTankId = Id;
            }
        }

        /// <summary>
        /// 一个配件的新状态：没有的配件是刚买到（配件界面播放购买动画），等级变了是强化的结果，
        /// 其他是装上、卸下。
        /// </summary>
        private void OnPartsChange(TSM_TANK_PARTS_CHG Data)
        {
            // The method returns on a null payload, a tank not owned or a missing part. Nothing is
            // changed or sent in those cases.
            TCltTankInfo Tank = Data == null ? null : DataManager.GetTankInfo(Data.TankId);
            if (Tank == null || Data.Parts == null)
            {
                return;
            }
            // The part is located by part ID within this tank's own list.
            int Index = Tank.Parts.FindIndex((TCltPartsInfo P) => P.ID == Data.Parts.ID);
            GameMessageEvent Event = GameMessageEvent.UI_Update_Unit_Part_Msg;
            if (Index < 0)
            {
                Tank.Parts.Add(Data.Parts);
                Event = GameMessageEvent.UI_Update_Unit_Buy_Part;
            }
            else
            {
                // The levels are compared before the entry is replaced, because after the
                // assignment both sides would be the same object and the level change would go
                // unseen.
                if (Tank.Parts[Index].Level != Data.Parts.Level)
                {
                    Event = GameMessageEvent.UI_Update_Unit_Level_Msg;
                }
                Tank.Parts[Index] = Data.Parts;
            }
            // The whole payload is sent under the chosen event. For example, a part held at level
            // 2 arriving at level 3 sends UI_Update_Unit_Level_Msg, and an unheld part sends
            // UI_Update_Unit_Buy_Part.
            DepotMessage.SendGameMessage((int)Event, Data);
        }

        //------------------------ 商店 PROTO_ROOM_SHOP (36) ------------------------//
        private void OnRoomShop(int Cmd, object Obj)
        {
            // Init and update both replace the whole shop list, so an update carries every item
            // and not only the changes.
            if (Cmd == 0 || Cmd == 1)   //TSM_ROOM_SHOP_INIT / TSM_ROOM_SHOP_UPDATE
            {
                List<TCltShopItem> Items = null;
                if (Obj is PROTO_ROOM_SHOP.TSM_ROOM_SHOP_INIT)
                {
                    Items = ((PROTO_ROOM_SHOP.TSM_ROOM_SHOP_INIT)Obj).Items;
                }
                else if (Obj is PROTO_ROOM_SHOP.TSM_ROOM_SHOP_UPDATE)
                {
                    Items = ((PROTO_ROOM_SHOP.TSM_ROOM_SHOP_UPDATE)Obj).Items;
                }
                if (Items == null)
                {
                    return;
                }
                //商店表在背包界面下次打开时按标记重建（同物品，见 MarkItemUI）
                TankNetDataHolder.sShopItems = new List<TCltShopItem>(Items);
                OnPackageDataUpdate.s_ShopItemNeedUpdate = true;
            }
            else if (Cmd == 2 && Obj is PROTO_ROOM_SHOP.TSM_ROOM_SHOP_CURRENCYPACK)   //金币礼包（用钻石买），购买面板打开时列出
            {
                // The currency packs are only stored on BuyPanelController, to be read when the
                // purchase panel opens.
                BuyPanelController.mData = (PROTO_ROOM_SHOP.TSM_ROOM_SHOP_CURRENCYPACK)Obj;
            }
        }

        //------------------------ 离线邮件 PROTO_OFFLINEMSG (45) ------------------------//
        private void OnOfflineMsg(int Cmd, object Obj)
        {
            // Every mail notice is forwarded as a Send_Game message of this type, with the request
            // kind as its command.
            int MsgType = (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG;
            switch (Cmd)
            {
                case 2:     //删除了正在看的那封（没有消息体）
                    // The delete acknowledgement has no data of its own, so the mail view is told
                    // with a null payload.
                    GameManager.SendMessage(SendType.Send_Game, new MessageObject(MsgType, (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_RemoveItem, null));
                    break;
                case 3:     //TSM_MSGLIST：一页邮件
                    {
                        PROTO_OFFLINEMSG.TSM_MSGLIST Data = Obj as PROTO_OFFLINEMSG.TSM_MSGLIST;
                        if (Data == null)
                        {
                            return;
                        }
                        // This edits Data.msgs in place so only mails not yet held are added,
                        // counted and forwarded. For example, with ids 1 and 2 held, a page with 2
                        // and 3 adds only 3.
                        Data.msgs.RemoveAll((PROTO_OFFLINEMSG.TOfflineMsg Mail) => TankNetDataHolder.sOfflineMsg.Exists((PROTO_OFFLINEMSG.TOfflineMsg Held) => Held.id == Mail.id));     //已有的邮件不再加一遍
                        TankNetDataHolder.sOfflineMsg.AddRange(Data.msgs);
                        TankNetDataHolder.sCurOfflineMsgTotalCount = TankNetDataHolder.sOfflineMsg.Count;
                        // The badge grows by the unopened mails among the new ones only, so a
                        // repeated page does not inflate it.
                        TankNetDataHolder.sMessageCornertipsCount += Data.msgs.FindAll((PROTO_OFFLINEMSG.TOfflineMsg Mail) => !Mail.isopen).Count;
                        GameManager.SendMessage(SendType.Send_Game, new MessageObject(MsgType, (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_OfflineMsgList, Data.msgs));
                        DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_MessageButton_Flash);
                    }
                    break;
                case 4:     //TSM_APPEND：新邮件
                    {
                        PROTO_OFFLINEMSG.TSM_APPEND Data = Obj as PROTO_OFFLINEMSG.TSM_APPEND;
                        if (Data == null)
                        {
                            return;
                        }
                        // A new mail goes to the front of the list, and the total and badge each
                        // grow by one.
                        TankNetDataHolder.sOfflineMsg.Insert(0, Data.msg);
                        TankNetDataHolder.sCurOfflineMsgTotalCount = TankNetDataHolder.sOfflineMsg.Count;
                        TankNetDataHolder.sMessageCornertipsCount++;
                        GameManager.SendMessage(SendType.Send_Game, new MessageObject(MsgType, (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_NewOfflineMsg, Data.msg));
                    }
                    break;
                case 5:     //TSM_REMOVE：删除的条数
                    {
                        PROTO_OFFLINEMSG.TSM_REMOVE Data = Obj as PROTO_OFFLINEMSG.TSM_REMOVE;
                        if (Data != null)
                        {
                            //全部删除删掉的是没有附件的邮件（未读的先从角标里减掉）
                            TankNetDataHolder.sMessageCornertipsCount -= TankNetDataHolder.sOfflineMsg.FindAll((PROTO_OFFLINEMSG.TOfflineMsg Mail) => Mail.items.Count == 0 && !Mail.isopen).Count;
                            // The badge subtraction just above must run before this removal,
                            // because afterwards those mails are gone and nothing would be
                            // subtracted. Mails with attachments stay.
                            TankNetDataHolder.sOfflineMsg.RemoveAll((PROTO_OFFLINEMSG.TOfflineMsg Mail) => Mail.items.Count == 0);
                            TankNetDataHolder.sCurOfflineMsgTotalCount = TankNetDataHolder.sOfflineMsg.Count;
                            // The server's count is passed as an int to the mail view, while the
                            // local list is trimmed by the no-attachment rule.
                            GameManager.SendMessage(SendType.Send_Game, new MessageObject(MsgType, (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_Delete_Success, (int)Data.count));
                        }
                    }
                    break;
                case 6:     //TSM_REMOVEITEM：领取了一封邮件的一个附件
                    {
                        PROTO_OFFLINEMSG.TSM_REMOVEITEM Data = Obj as PROTO_OFFLINEMSG.TSM_REMOVEITEM;
                        if (Data != null)
                        {
                            // The claimed attachment is only reported to the mail view, and the
                            // stored mail is left unchanged here.
                            GameManager.SendMessage(SendType.Send_Game, new MessageObject(MsgType, (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_GetItem, Data));
                        }
                    }
                    break;
            }
        }

        //------------------------ 聊天 PROTO_CHAT (46) ------------------------//
        private void OnChat(object Obj)
        {
            if (Obj is PROTO_CHAT.TSM_CHAT)                 //(46, 0) 一条聊天：记进聊天记录，显示着的聊天界面加上这一条
            {
                // The chat is stored in ChatMSGData first, then the same payload is shown in any
                // open chat view.
                ChatMSGData.AddMsg((PROTO_CHAT.TSM_CHAT)Obj, false);
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Chat_ShowChat, Obj);
            }
            else if (Obj is PROTO_CHAT.TSM_SYSMESSAGE)      //(46, 1) 系统广播：主界面的跑马灯，再交给聊天界面
            {
                // The system text is added to the scrolling banner, and the full payload then goes
                // to the chat view.
                ScrollMessageController.AddScrollMessage(((PROTO_CHAT.TSM_SYSMESSAGE)Obj).Text, false);
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Chat_ShowSystemMsg, Obj);
            }
        }

        //------------------------ 战队 PROTO_CORPS (67) ------------------------//
        private void OnCorps(int Cmd, object Obj)
        {
            switch (Cmd)
            {
                case 0:
                    //战队界面（TeamPanelController）与车库的战队名读同一份战队数据
                    FightTeamManager.Corps_Update_All(Obj as PROTO_CORPS.TSM_CORPS_UPDATE_ALL);
                    // The team panel and the depot backup take the object FightTeamManager just
                    // built, so both read the same team data.
                    TeamPanelController.sData = FightTeamManager.Corps_Update_All_Obj;
                    DepotMessage.BackupData_Team = FightTeamManager.Corps_Update_All_Obj;
                    // sZhanDuiNameSeted is cleared on a full update and again on dissolve, before
                    // the team panel is reopened.
                    UpdateUIInfo.sZhanDuiNameSeted = false;
                    TeamPanelTotalController.OpenPanel();
                    break;
                //人数、积分、排名：战队界面的标签也跟着改（273 的 1、2、3）；没有战队（已解散）时管理器不收，界面也不改
                case 1: FightTeamManager.Update_Number(Obj as PROTO_CORPS.TSM_CORPS_UPDATE_NUMBER); if (FightTeamManager.Corps_Update_All_Obj != null) DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Update_Team, 1); break;
                case 2: FightTeamManager.Updata_Point(Obj as PROTO_CORPS.TSM_CORPS_UPDATE_POINT); if (FightTeamManager.Corps_Update_All_Obj != null) DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Update_Team, 2); break;
                case 3: FightTeamManager.Updata_Rank(Obj as PROTO_CORPS.TSM_CORPS_UPDATE_RANK); if (FightTeamManager.Corps_Update_All_Obj != null) DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Update_Team, 3); break;
                case 14:
                    {
                        PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_GAME_STATE Data = Obj as PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_GAME_STATE;
                        // The member's game state goes to the manager, then the panel updates that
                        // member's state field by id.
                        FightTeamManager.Update_Member_Game_State(Data);
                        TeamPanelController.UpdateMemberInfo(Data.id, (int)TeamPanelMemberInfo.TPMI_State, (int)Data.game_state);
                    }
                    break;
                case 16:
                    DepotMessage.BackupData_TeamPoint = Obj as PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_POINT;
                    // The point message is kept as a backup, and its id and point update that
                    // member's score field in the panel.
                    TeamPanelController.UpdateMemberInfo(DepotMessage.BackupData_TeamPoint.id, (int)TeamPanelMemberInfo.TPMI_Score, DepotMessage.BackupData_TeamPoint.point);
                    break;
                case 21:    //战队解散（没有消息体）
                    FightTeamManager.Corps_DissLove();
                    TeamPanelController.DestoryTeam();
                    //解散后没有战队：清空队伍数据与聊天（聊天列表留着给下一个战队，同 MemberQuit）
                    TeamPanelController.sData = null;
                    // The chat list is cleared only if it exists. The list object itself is kept.
                    if (TeamPanelController.sChatDataList != null)
                    {
                        TeamPanelController.sChatDataList.Clear();
                    }
                    UpdateUIInfo.sZhanDuiNameSeted = false;
                    TeamPanelTotalController.OpenPanel();
                    break;
                case 22:
                    FightTeamManager.Corps_Quit(Obj as PROTO_CORPS.TSM_CORPS_QUIT);
                    // The quit is applied to the manager first, then the panel is told with the
                    // quitting id.
                    TeamPanelController.SelfQuit(((PROTO_CORPS.TSM_CORPS_QUIT)Obj).id);
                    break;
                case 23:
                    if (Obj is PROTO_CORPS.TSM_CORPS_MEMBER_ADD)
                    {
                        FightTeamManager.Member_Add((PROTO_CORPS.TSM_CORPS_MEMBER_ADD)Obj);
                        // Each member in the add message is passed to the panel one at a time,
                        // after the manager has taken the whole message.
                        foreach (PROTO_CORPS.MemberCorpsInfo Member in ((PROTO_CORPS.TSM_CORPS_MEMBER_ADD)Obj).member)
                        {
                            TeamPanelController.AddMember(Member);
                        }
                    }
                    break;
                case 24:
                    FightTeamManager.Corps_Member_Del(Obj as PROTO_CORPS.TSM_CORPS_MEMBER_DEL);
                    // The manager removes the member, then the panel drops that id.
                    TeamPanelController.MemberQuit(((PROTO_CORPS.TSM_CORPS_MEMBER_DEL)Obj).id);
                    break;
                case 25:
                    FightTeamManager.Member_Transfer(Obj as PROTO_CORPS.TSM_CORPS_MEMBER_TRANSFER);
                    // The transfer is applied to the manager before the panel changes that
                    // member's camp.
                    TeamPanelController.ChangeCamp(((PROTO_CORPS.TSM_CORPS_MEMBER_TRANSFER)Obj).id);
                    break;
                case 31:
                    if (Obj is PROTO_CORPS.TSM_CORPS_CHAT)
                    {
                        TeamPanelController.AddChatItem((PROTO_CORPS.TSM_CORPS_CHAT)Obj);
                    }
                    break;
                // These command messages update only FightTeamManager and make no direct panel
                // call.
                case 43: FightTeamManager.Corps_Command_Message(Obj as PROTO_CORPS.TSM_CORPS_COMMOND_MESSAGE); break;
                case 44: FightTeamManager.Member_Appoint(Obj as PROTO_CORPS.TSM_CORPS_COMMOND_MEMBER_APPOINT); break;
                case 45: FightTeamManager.Corps_Command_Apply_List(Obj as PROTO_CORPS.TSM_CORPS_COMMOND_APPLY_LIST); break;
                case 46: FightTeamManager.Corps_Command_Apply_Exe(Obj as PROTO_CORPS.TSM_CORPS_COMMOND_APPLY_EXE); break;
                case 47: FightTeamManager.Corps_Command_Change_Type(Obj as PROTO_CORPS.TSM_CORPS_COMMOND_CHANGE_TYPE); break;
                case 41:    //搜索的一页战队
                    DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Faction_Search_Refresh, Obj);
                    break;
                case 48:    //可加入的一页战队
                    DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Faction_Search_RefreshCANJOIN, Obj);
                    break;
                case 32:    //战队邀请：问玩家是否加入
                    DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Open_TeamSurePanel, Obj);
                    break;
                case 99:
                    FightTeamManager.Update_Config(Obj as PROTO_CORPS.TSM_CORPS_UPDATE_CONFIG);
                    // The config is kept on the total panel as the same object the manager stores.
                    TeamPanelTotalController.sConfig = FightTeamManager.Corps_Update_Config_Obj;
                    break;
            }
        }

        //------------------------ 玩家信息 PROTO_FRIEND (63, 10) ------------------------//
        //战队界面问的开战队的玩家信息框，其他的交给界面（社交、联赛）
        private void OnFriendDetail(PROTO_FRIEND.TSM_FRIEND_DETAIL Detail)
        {
            // The flag is consumed by one detail. It is reset before use, so the next detail goes
            // to the social screen unless a team screen sets the flag again.
            if (FightTeamManager.IsFromFigthTeamOpen)
            {
                FightTeamManager.IsFromFigthTeamOpen = false;
                FightTeamManager.Update_RoleInfo(Detail);
            }
            else
            {
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_RoleInfoDetail, Detail);
            }
        }

        //------------------------ 联赛 PROTO_CORPS_LEAGUE (68) ------------------------//
        //请求与回复用同一个命令号（MessageConst.SEND_TO_SERVER_*）；回复交给联赛界面的本地消息（HideConst）
        private static readonly Dictionary<int, GameMessageEvent> sLeagueEvents = new Dictionary<int, GameMessageEvent>
        {
            { 0, GameMessageEvent.UI_League_Member_Ranking_Info },
            { 2, GameMessageEvent.UI_League_Ranking_My_Info },
            { 4, GameMessageEvent.UI_League_Ranking_Member_Info_Lw },
            { 6, GameMessageEvent.UI_League_Ranking_Team_Top },
            { 8, GameMessageEvent.UI_League_Ranking_Member_Top },
            { 9, GameMessageEvent.UI_League_Ranking_Member_Gift },
            { 11, GameMessageEvent.UI_League_Ranking_Stage_List },
            { 12, GameMessageEvent.UI_League_Ranking_Finish_Time },
            { 13, GameMessageEvent.UI_League_Ranking_Fift_By_ID },
            { 15, GameMessageEvent.UI_League_Ranking_Member_TOP20 },
            { 17, GameMessageEvent.UI_League_Ranking_Gift_Can_Get },
        };

        /// <summary>
        /// sLeagueEvents maps reply commands to local events. For example, command 2 with a payload
        /// sends UI_League_Ranking_My_Info. An unlisted command or a null payload sends nothing,
        /// but the config check and LeagueTeamUI below still run.
        /// </summary>
        private void OnLeague(int Cmd, object Obj)
        {
            GameMessageEvent Event;
            if (Obj != null && sLeagueEvents.TryGetValue(Cmd, out Event))
            {
                DepotMessage.SendGameMessage((int)Event, Obj);
            }
            //联赛的设置：开启联赛的参赛人数，有战队奖励的名次
            if (Obj is PROTO_CORPS_LEAGUE.TSM_CORPS_UPDATE_LEAGUE_CONFIG)
            {
                // The participant limit and the rewarded rank limit are stored on DepotMessage
                // whenever a config payload arrives, whatever the command.
                DepotMessage.LeagueNumberLimit = ((PROTO_CORPS_LEAGUE.TSM_CORPS_UPDATE_LEAGUE_CONFIG)Obj).number_limit;
                DepotMessage.LeagueCorpsRankLimit = ((PROTO_CORPS_LEAGUE.TSM_CORPS_UPDATE_LEAGUE_CONFIG)Obj).corps_rank_limit;
            }
            //战队排行的回复
            LeagueTeamUI.OnReceiveNetMessage(Cmd, Obj);
        }
    }
}
