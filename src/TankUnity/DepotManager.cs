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
    public class DepotManager : IMessageProcesser
    {
        //协议族（TankNetProtocolDefine）
        public const int FAMILY_SUMMONER = 21;
        public const int FAMILY_TANK = 35;
        public const int FAMILY_ROOM_SHOP = 36;
        public const int FAMILY_GOLD = 38;
        public const int FAMILY_ITEM_PACK = 39;
        public const int FAMILY_BATTLEREPORT = 42;
        public const int FAMILY_OFFLINEMSG = 45;
        public const int FAMILY_CHAT = 46;
        public const int FAMILY_CORPS = 67;

        //背包（TCltItemInfo 所在的包）
        public const uint PACK_DEPOT = 0;
        public const uint PACK_USE = 1;

        public DepotManager()
        {
        }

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
                case FAMILY_BATTLEREPORT:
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
                default:
                    //本地消息（界面消息也可能带着服务器消息的数据）不再当作服务器数据处理
                    if (Msg.mType < (int)Command.COMMAND_TYPE_DEFINE.COMMAND_TYPE_LOCAL)
                    {
                        OnRoomData(Msg.mType, Msg.mCmd, Msg.mObj);
                    }
                    break;
            }
        }

        /// <summary>
        /// 其他车库数据：只记进数据（界面打开时自己读取），有界面等着的再通知它。
        /// </summary>
        private void OnRoomData(int Type, int Cmd, object Obj)
        {
            if (Obj is PROTO_ROWLOGIN.TSM_ROWLOGIN_AWARD)               //(44, 0) 连续登录奖励
            {
                DepotMessage.sAwardData = (PROTO_ROWLOGIN.TSM_ROWLOGIN_AWARD)Obj;
                DepotMessage.isSeqLogin = true;
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_SeqLogin_Refresh);
            }
            else if (Obj is PROTO_TASK_INFO.TSM_Task_INIT)               //(60, 1) 任务
            {
                TankNetDataHolder.sTaskType = new List<PROTO_TASK_INFO.TaskType>(((PROTO_TASK_INFO.TSM_Task_INIT)Obj).vecType);
            }
            else if (Obj is PROTO_TASK_INFO.TSM_ACTIVE_INIT)             //(60, 2) 活动
            {
                TankNetDataHolder.sActiveType = new List<PROTO_TASK_INFO.ActiveType>(((PROTO_TASK_INFO.TSM_ACTIVE_INIT)Obj).vecType);
            }
            else if (Obj is PROTO_LIMIT.TSM_CLIENT_LIMIT)                //(34, 1) 客户端的各项限制
            {
                TankNetDataHolder.sClientLimit = new List<PROTO_LIMIT.TCltLimit>(((PROTO_LIMIT.TSM_CLIENT_LIMIT)Obj).limits);
            }
            else if (Obj is PROTO_VIP.TSM_VIP_INFO)                      //(37, 0) VIP 等级与剩余时间
            {
                TankNetDataHolder.sVipLv = ((PROTO_VIP.TSM_VIP_INFO)Obj).viplv;
                TankNetDataHolder.sVipLeftTime = ((PROTO_VIP.TSM_VIP_INFO)Obj).lefttime;
                DepotMessage.UIDepotDataVIP();
            }
            else if (Obj is PROTO_NEWVIP.TSM_VIP_PRICEINFO)              //(58, 3) VIP 价格
            {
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
                TankNetDataHolder.sOilRemain = ((PROTO_FUELSHOP.TSM_FUELSHOP_COUNTDOWN)Obj).remain;
                TankNetDataHolder.sOilPeriod = ((PROTO_FUELSHOP.TSM_FUELSHOP_COUNTDOWN)Obj).period;
            }
            else if (Obj is PROTO_BLACK_MARKET.TSM_BLACK_MARKET_APPEAR)  //(72, 1) 黑市出现
            {
                TankNetDataHolder.sBlackShopAppear = (PROTO_BLACK_MARKET.TSM_BLACK_MARKET_APPEAR)Obj;
            }
            else if (Obj is PROTO_CHANNEL_GIFT.TSM_CHANNEL_GIFT_INFO)    //(70, 1) 渠道礼包
            {
                TankNetDataHolder.mUCActivyGift = (PROTO_CHANNEL_GIFT.TSM_CHANNEL_GIFT_INFO)Obj;
            }
            else if (Obj is PROTO_MATCH.TSM_ROOM_MODE_OPEN_CONFIG)       //(25, 103) 各模式的开放
            {
                MoShiPanelUI.sConfigData = (PROTO_MATCH.TSM_ROOM_MODE_OPEN_CONFIG)Obj;
            }
            else if (Obj is PROTO_RESOURCE_PLUNDER.TSM_SYNC_BASE_DATA)   //(75, 1) 资源争夺战
            {
                if (ResourceBattleUI.m_ResourceBattleUI)
                {
                    ResourceBattleUI.m_ResourceBattleUI.m_BaseData = (PROTO_RESOURCE_PLUNDER.TSM_SYNC_BASE_DATA)Obj;
                }
            }
            else if (Obj is PROTO_RESOURCE_PLUNDER.TSM_SYNC_DROP_DATA)   //(75, 2)
            {
                if (ResourceBattleUI.m_ResourceBattleUI)
                {
                    ResourceBattleUI.m_ResourceBattleUI.m_DropData = (PROTO_RESOURCE_PLUNDER.TSM_SYNC_DROP_DATA)Obj;
                }
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_LIST)                //(63, 1) 好友列表
            {
                TankNetDataHolder.sFriendsList = new List<PROTO_FRIEND.TCltFriendInfo>(((PROTO_FRIEND.TSM_FRIEND_LIST)Obj).friends);
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_FriendListRefresh);
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_CHAT)                //(63, 11) 好友聊天：未读的留着小红点
            {
                TankNetDataHolder.sFriendChatMsgList.Add((PROTO_FRIEND.TSM_FRIEND_CHAT)Obj);
                TankNetDataHolder.sFriendCopyChatMsgList.Add((PROTO_FRIEND.TSM_FRIEND_CHAT)Obj);
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_KuaiJieChat_Append, Obj);
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_INFO)                //(63, 3) 按名字找到的玩家，没有这个玩家时为空
            {
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_SearchFriendResult, ((PROTO_FRIEND.TSM_FRIEND_INFO)Obj).info);
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_APPEND)              //(63, 4) 列表中加了一个玩家
            {
                PROTO_FRIEND.TCltFriendInfo Info = ((PROTO_FRIEND.TSM_FRIEND_APPEND)Obj).info;
                TankNetDataHolder.sFriendsList.RemoveAll((PROTO_FRIEND.TCltFriendInfo Friend) => Friend.szID == Info.szID);
                TankNetDataHolder.sFriendsList.Add(Info);
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_FriendListRefresh);
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_MOVE)                //(63, 5) 关系改变（加为好友、屏蔽）
            {
                PROTO_FRIEND.TSM_FRIEND_MOVE Data = (PROTO_FRIEND.TSM_FRIEND_MOVE)Obj;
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
                TankNetDataHolder.sFriendsList.RemoveAll((PROTO_FRIEND.TCltFriendInfo Friend) => Friend.szID == Id);
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_FriendListRefresh);
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_DETAIL)              //(63, 10) 玩家信息
            {
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_RoleInfoDetail, Obj);
            }
            else if (Obj is PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_MEMBER_TOP20)  //(68, 15) 联赛精英榜
            {
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_League_Ranking_Member_TOP20, Obj);
            }
            else if (Obj is PROTO_FRIEND.TSM_FRIEND_OFFLINE_MSG)         //(63, 12) 好友的离线留言
            {
                TankNetDataHolder.sFriendOffMsgList.Add((PROTO_FRIEND.TSM_FRIEND_OFFLINE_MSG)Obj);
                TankNetDataHolder.bSocialHaveOffMsg = true;
            }
            else if (Obj is PROTO_CUSTOMTEAM.TSM_SEND_CHAT)              //(64, 3) 组队聊天
            {
                if (TankNetDataHolder.sChatDataList == null)
                {
                    TankNetDataHolder.sChatDataList = new Queue<PROTO_CUSTOMTEAM.TSM_SEND_CHAT>();
                }
                TankNetDataHolder.sChatDataList.Enqueue((PROTO_CUSTOMTEAM.TSM_SEND_CHAT)Obj);
                TankNetDataHolder.mTeamChatCount++;
            }
        }

        //------------------------ 玩家 PROTO_SUMMONER (21) ------------------------//
        private void OnSummoner(int Cmd, object Obj)
        {
            TCltRoomSummoner Player = TankNetDataHolder.sPlayer;
            switch (Cmd)
            {
                case 100:   //TSM_ROOM_SUMMONER：登录后的玩家数据
                    {
                        TSM_ROOM_SUMMONER Data = Obj as TSM_ROOM_SUMMONER;
                        if (Data == null)
                        {
                            return;
                        }
                        TankNetDataHolder.sPlayer = Data.Summoner;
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
            switch (Cmd)
            {
                case 103:   //TSM_ROOM_UPDATE_LEVEL
                    {
                        TSM_ROOM_UPDATE_LEVEL Data = Obj as TSM_ROOM_UPDATE_LEVEL;
                        if (Data != null)
                        {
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
            return Pack == PACK_USE ? TankNetDataHolder.sUseItems : TankNetDataHolder.sItems;
        }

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
        /// 物品变化后打上需要刷新的标记，再由 DepotMessage 生成界面数据（界面没有打开时只留下标记）。
        /// </summary>
        private static void RefreshItemUI()
        {
            OnPackageDataUpdate.s_PackageItemNeddUpdate = true;
            OnPackageDataUpdate.s_UseItemNeedUpdate = true;
            OnDepotDataUpdate.s_DepotItemNeddUpdate = true;
            DepotMessage.UIPackageDataInit();
            DepotMessage.UIUseItemInit();
            DepotMessage.UIDepotItemInit();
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
                        TankNetDataHolder.sItems = new List<TCltItemInfo>(Data.Items);
                        TankNetDataHolder.sUseItems = new List<TCltItemInfo>(Data.UseItems);
                        OnPackageDataUpdate.s_HasGetPackData = true;
                    }
                    break;
                case 2:     //TSM_ITEM_ADD
                    {
                        TSM_ITEM_ADD Data = Obj as TSM_ITEM_ADD;
                        if (Data == null)
                        {
                            return;
                        }
                        GetPack(Data.Pack).Add(Data.Item);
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
                        int Index = FindItem(List, Data.ItemID);
                        if (Index >= 0)
                        {
                            List.RemoveAt(Index);
                        }
                    }
                    break;
                case 1:     //TSM_ITEM_MOVE
                case 4:     //TSM_ITEM_UPDATE
                    {
                        //移动与数量变化都带着物品的新状态
                        TCltItemInfo Item = null;
                        uint Pack = PACK_DEPOT;
                        if (Obj is TSM_ITEM_MOVE)
                        {
                            Item = ((TSM_ITEM_MOVE)Obj).Item;
                            Pack = ((TSM_ITEM_MOVE)Obj).Pack;
                            //先从两个包中去掉旧的
                            int Old = FindItem(TankNetDataHolder.sItems, Item.ItemID);
                            if (Old >= 0) TankNetDataHolder.sItems.RemoveAt(Old);
                            Old = FindItem(TankNetDataHolder.sUseItems, Item.ItemID);
                            if (Old >= 0) TankNetDataHolder.sUseItems.RemoveAt(Old);
                        }
                        else if (Obj is TSM_ITEM_UPDATE)
                        {
                            Item = ((TSM_ITEM_UPDATE)Obj).Item;
                            Pack = ((TSM_ITEM_UPDATE)Obj).Pack;
                        }
                        if (Item == null)
                        {
                            return;
                        }
                        List<TCltItemInfo> List = GetPack(Pack);
                        int Index = FindItem(List, Item.ItemID);
                        if (Index >= 0)
                        {
                            List[Index] = Item;
                        }
                        else
                        {
                            List.Add(Item);
                        }
                    }
                    break;
                default:
                    return;
            }
            RefreshItemUI();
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
                            TankNetDataHolder.sTanks = new List<TCltTankInfo>(Data.Tanks);
                            DepotMessage.UIDepotDataMaxTankLevel();
                        }
                    }
                    break;
                case 1:     //TSM_TANK_ADD
                    {
                        TSM_TANK_ADD Data = Obj as TSM_TANK_ADD;
                        if (Data != null)
                        {
                            TankNetDataHolder.sTanks.Add(Data.Tank);
                            DepotMessage.UIDepotDataMaxTankLevel();
                        }
                    }
                    break;
                case 2:     //TSM_TANK_DEL
                    {
                        TSM_TANK_DEL Data = Obj as TSM_TANK_DEL;
                        if (Data != null)
                        {
                            TankNetDataHolder.sTanks.RemoveAll((TCltTankInfo T) => T.Id == Data.Id);
                            TankNetDataHolder.sSelTanks.RemoveAll((TCltTankSelInfo T) => T.Id == Data.Id);
                            DepotMessage.UIDepotDataMaxTankLevel();
                        }
                    }
                    break;
                case 3:     //TSM_TANK_SELECT：已选坦克
                    {
                        TSM_TANK_SELECT Data = Obj as TSM_TANK_SELECT;
                        if (Data != null)
                        {
                            TankNetDataHolder.sSelTanks = new List<TCltTankSelInfo>(Data.SelTanks);
                            if (TankNetDataHolder.sCurTankIndex >= TankNetDataHolder.sSelTanks.Count)
                            {
                                TankNetDataHolder.sCurTankIndex = 0;
                            }
                        }
                    }
                    break;
                case 7:     //TSM_TANK_INTENSIFY_UPDATE：一个部位的强化等级
                    {
                        TSM_TANK_INTENSIFY_UPDATE Data = Obj as TSM_TANK_INTENSIFY_UPDATE;
                        if (Data != null && TankNetDataHolder.sParts != null)
                        {
                            for (int i = 0; i < TankNetDataHolder.sParts.Count; i++)
                            {
                                if (TankNetDataHolder.sParts[i].id == Data.Intensify.id)
                                {
                                    TankNetDataHolder.sParts[i] = Data.Intensify;
                                }
                            }
                        }
                    }
                    break;
                case 11:    //TSM_TANK_SELECT_COUNT：车库位置数
                    {
                        TSM_TANK_SELECT_COUNT Data = Obj as TSM_TANK_SELECT_COUNT;
                        if (Data != null)
                        {
                            TankNetDataHolder.CangkuCount = (int)Data.Count;
                        }
                    }
                    break;
                case 12:    //TSM_TANK_ORNAMENT_LIST：拥有的涂装
                    {
                        TSM_TANK_ORNAMENT_LIST Data = Obj as TSM_TANK_ORNAMENT_LIST;
                        if (Data != null)
                        {
                            TankNetDataHolder.sOrnamentItems = new List<TCltOrnament>(Data.Ornaments);
                        }
                    }
                    break;
                case 16:    //TSM_TANK_INTENSIFY_COOLDOWN
                    {
                        TSM_TANK_INTENSIFY_COOLDOWN Data = Obj as TSM_TANK_INTENSIFY_COOLDOWN;
                        if (Data != null)
                        {
                            TankNetDataHolder.sTankCoolDown = new List<TCltIntensifyCoolDown>(Data.CoolDowns);
                            for (int i = 0; i < TankNetDataHolder.sTankCoolDown.Count && i < TankNetDataHolder.sTankCoolDownTotals.Length; i++)
                            {
                                TankNetDataHolder.sTankCoolDownTotals[i] = TankNetDataHolder.sTankCoolDown[i].ExpirationTime;
                            }
                        }
                    }
                    break;
                case 15:    //TSM_TANK_CARPORT_PRICE：车库位置的价格
                    {
                        TSM_TANK_CARPORT_PRICE Data = Obj as TSM_TANK_CARPORT_PRICE;
                        if (Data != null)
                        {
                            TankNetDataHolder.sCarPostPrice = new List<TCltCarportPrice>(Data.Prices);
                        }
                    }
                    break;
                case 17:    //TSM_TANK_GOLDTANK_LIST：金色坦克的价格
                    {
                        TSM_TANK_GOLDTANK_LIST Data = Obj as TSM_TANK_GOLDTANK_LIST;
                        if (Data != null)
                        {
                            TankNetDataHolder.sGoldTanks = new List<TCltGoldTank>(Data.GoldTanks);
                        }
                    }
                    break;
                case 24:    //TSM_TANK_HOTSELL
                    {
                        TSM_TANK_HOTSELL Data = Obj as TSM_TANK_HOTSELL;
                        if (Data != null)
                        {
                            TankNetDataHolder.sTankHotSell = new List<TCltHotSell>(Data.HotSells);
                        }
                    }
                    break;
                case 6:     //TSM_TANK_INTENSIFY：全部部位的强化等级
                    {
                        TSM_TANK_INTENSIFY Data = Obj as TSM_TANK_INTENSIFY;
                        if (Data != null)
                        {
                            TankNetDataHolder.sParts = new List<TCltIntensifyInfo>(Data.Intensifys);
                        }
                    }
                    break;
            }
        }

        //------------------------ 商店 PROTO_ROOM_SHOP (36) ------------------------//
        private void OnRoomShop(int Cmd, object Obj)
        {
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
                TankNetDataHolder.sShopItems = new List<TCltShopItem>(Items);
                OnPackageDataUpdate.s_ShopItemNeedUpdate = true;
                DepotMessage.UIShopItemInit();
            }
        }

        //------------------------ 离线邮件 PROTO_OFFLINEMSG (45) ------------------------//
        private void OnOfflineMsg(int Cmd, object Obj)
        {
            int MsgType = (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG;
            switch (Cmd)
            {
                case 2:     //删除了正在看的那封（没有消息体）
                    GameManager.SendMessage(SendType.Send_Game, new MessageObject(MsgType, (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_RemoveItem, null));
                    break;
                case 3:     //TSM_MSGLIST：一页邮件
                    {
                        PROTO_OFFLINEMSG.TSM_MSGLIST Data = Obj as PROTO_OFFLINEMSG.TSM_MSGLIST;
                        if (Data == null)
                        {
                            return;
                        }
                        TankNetDataHolder.sOfflineMsg.AddRange(Data.msgs);
                        TankNetDataHolder.sCurOfflineMsgTotalCount = TankNetDataHolder.sOfflineMsg.Count;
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
                            GameManager.SendMessage(SendType.Send_Game, new MessageObject(MsgType, (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_Delete_Success, (int)Data.count));
                        }
                    }
                    break;
                case 6:     //TSM_REMOVEITEM：领取了一封邮件的一个附件
                    {
                        PROTO_OFFLINEMSG.TSM_REMOVEITEM Data = Obj as PROTO_OFFLINEMSG.TSM_REMOVEITEM;
                        if (Data != null)
                        {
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
                ChatMSGData.AddMsg((PROTO_CHAT.TSM_CHAT)Obj, false);
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Chat_ShowChat, Obj);
            }
            else if (Obj is PROTO_CHAT.TSM_SYSMESSAGE)      //(46, 1) 系统提示
            {
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Chat_ShowSystemMsg, Obj);
            }
        }

        //------------------------ 战队 PROTO_CORPS (67) ------------------------//
        private void OnCorps(int Cmd, object Obj)
        {
            switch (Cmd)
            {
                case 0:
                    //战队成员（战队界面、邀请战队成员时读 TeamPanelController.sData）
                    TeamPanelController.sData = Obj as PROTO_CORPS.TSM_CORPS_UPDATE_ALL;
                    FightTeamManager.Corps_Update_All(Obj as PROTO_CORPS.TSM_CORPS_UPDATE_ALL);
                    break;
                case 1: FightTeamManager.Update_Number(Obj as PROTO_CORPS.TSM_CORPS_UPDATE_NUMBER); break;
                case 2: FightTeamManager.Updata_Point(Obj as PROTO_CORPS.TSM_CORPS_UPDATE_POINT); break;
                case 3: FightTeamManager.Updata_Rank(Obj as PROTO_CORPS.TSM_CORPS_UPDATE_RANK); break;
                case 14: FightTeamManager.Update_Member_Game_State(Obj as PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_GAME_STATE); break;
                case 16:
                    DepotMessage.BackupData_TeamPoint = Obj as PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_POINT;
                    break;
                case 22: FightTeamManager.Corps_Quit(Obj as PROTO_CORPS.TSM_CORPS_QUIT); break;
                case 23:
                    if (Obj is PROTO_CORPS.TSM_CORPS_MEMBER_ADD)
                    {
                        FightTeamManager.Member_Add((PROTO_CORPS.TSM_CORPS_MEMBER_ADD)Obj);
                    }
                    break;
                case 24: FightTeamManager.Corps_Member_Del(Obj as PROTO_CORPS.TSM_CORPS_MEMBER_DEL); break;
                case 25: FightTeamManager.Member_Transfer(Obj as PROTO_CORPS.TSM_CORPS_MEMBER_TRANSFER); break;
                case 31:
                    if (Obj is PROTO_CORPS.TSM_CORPS_CHAT)
                    {
                        TeamPanelController.AddChatItem((PROTO_CORPS.TSM_CORPS_CHAT)Obj);
                    }
                    break;
                case 43: FightTeamManager.Corps_Command_Message(Obj as PROTO_CORPS.TSM_CORPS_COMMOND_MESSAGE); break;
                case 44: FightTeamManager.Member_Appoint(Obj as PROTO_CORPS.TSM_CORPS_COMMOND_MEMBER_APPOINT); break;
                case 45: FightTeamManager.Corps_Command_Apply_List(Obj as PROTO_CORPS.TSM_CORPS_COMMOND_APPLY_LIST); break;
                case 46: FightTeamManager.Corps_Command_Apply_Exe(Obj as PROTO_CORPS.TSM_CORPS_COMMOND_APPLY_EXE); break;
                case 47: FightTeamManager.Corps_Command_Change_Type(Obj as PROTO_CORPS.TSM_CORPS_COMMOND_CHANGE_TYPE); break;
                case 99: FightTeamManager.Update_Config(Obj as PROTO_CORPS.TSM_CORPS_UPDATE_CONFIG); break;
            }
        }
    }
}
