/*
 * Keeps the player's garage-server data in static fields that live for the whole process and
 * offers lookups over them. The current tank is an index into the selected-tank list. That index
 * is resolved to a full tank record by matching ids against the owned-tank list. Tank type and
 * level come from research data looked up by the tank's standard id. The social helpers search the
 * friend, unread-chat and quick-chat lists by player id and allow for null lists.
 */
using System.Collections.Generic;
using PROTO_TANK;
using PROTO_ITEM_PACK;
using PROTO_FRIEND;

namespace TankUnity
{
    /// <summary>
    /// 快捷聊天（好友界面上方的快捷私聊页签）的一项。
    /// </summary>
    public class KuaiJieChatData
    {
        public string mId;
        public string mName;
    }

    /// <summary>
    /// 车库服务器发来的玩家数据（由 DepotManager 写入），各界面从这里读取；
    /// 回到登录界面时由 GameManager 清除。
    /// </summary>
    public static class TankNetDataHolder
    {
        //------------------------ 玩家 ------------------------//
        public static PROTO_SUMMONER.TCltRoomSummoner sPlayer = null;
        public static uint sGold = 0;                       //钻石
        public static uint sVipLv = 0;
        public static uint sVipLeftTime = 0;                //VIP剩余时间（秒）
        public static PROTO_NEWVIP.TSM_VIP_PRICEINFO mVipPriceMsg = null;
        public static uint sCurPlayRank = 0;
        public static int sScore = 0;                       //联赛积分
        public static int m_CurDevLevel = 0;                //研发等级
        public static bool sIsFinishHandleBaseInfo = false;
        public static int sHaveGuideStatus = 0;             //0 有未完成的新手引导  1、2 完成  3 引导中
        public static bool sFirstTimeRun = true;
        public static bool s_InATeam = false;

        //------------------------ 坦克 ------------------------//
        public static List<TCltTankInfo> sTanks = new List<TCltTankInfo>();
        public static List<TCltTankSelInfo> sSelTanks = null;              //没有收到已选坦克前为 null
        /// <summary>
        /// This is an index into sSelTanks, not sTanks. Only SetCurTankIndex checks it, and the
        /// field is public, so it can end up out of range when sSelTanks shrinks; GetCurTankInfo
        /// therefore checks the bounds again.
        /// </summary>
        public static int sCurTankIndex = 0;
        public static bool sCheckSelTanks = false;
        public static int CangkuCount = 0;                  //车库位置数
        public static List<TCltIntensifyInfo> sParts = null;                //强化：每种坦克 6 个部位
        public static List<TCltIntensifyCoolDown> sTankCoolDown = null;     //强化冷却，每种坦克一项
        public static uint[] sTankCoolDownTotals = new uint[3];             //每种坦克冷却的总时长
        public static List<TCltHotSell> sTankHotSell = null;
        public static List<TCltGoldTank> sGoldTanks = new List<TCltGoldTank>();
        public static List<TCltCarportPrice> sCarPostPrice = null;
        public static List<TCltOrnament> sOrnamentItems = new List<TCltOrnament>();
        public static string sSLimitTankDeleteStr = string.Empty;           //限时坦克过期的提示

        //------------------------ 物品 ------------------------//
        public static List<TCltItemInfo> sItems = new List<TCltItemInfo>();
        public static List<TCltItemInfo> sUseItems = new List<TCltItemInfo>();
        public static List<PROTO_ITEM_PACK.TCltShopItem> sShopItems = new List<PROTO_ITEM_PACK.TCltShopItem>();
        public static List<PROTO_MEMBER.TCltMemberInfo> sMemberItems = null;
        public static List<PROTO_LIMIT.TCltLimit> sClientLimit = new List<PROTO_LIMIT.TCltLimit>();

        //------------------------ 油料 ------------------------//
        public static PROTO_FUELSHOP.TSM_FUELSHOP_INFO sOilShopInfo = null;
        public static int sOilRemain = 0;                   //下次恢复的倒计时（秒）
        /// <summary>
        /// Length of one oil recovery cycle in seconds. TimeManager restarts sOilRemain from it
        /// when the countdown reaches 0, and a value of 0 stops the restart.
        /// </summary>
        public static int sOilPeriod = 0;

        //------------------------ 招募 ------------------------//
        public static bool sSendToSeverForZhaomu = false;
        /// <summary>
        /// Free recruit cooldowns in seconds. TimeManager counts them down and writes them back to
        /// the recruit data every second.
        /// </summary>
        public static int sZhaomuNormalTime = 0;
        public static int sZhaomuJingyingTime = 0;

        //------------------------ 邮件、活动、任务 ------------------------//
        public static List<PROTO_OFFLINEMSG.TOfflineMsg> sOfflineMsg = new List<PROTO_OFFLINEMSG.TOfflineMsg>();
        public static int sCurOfflineMsgTotalCount = 0;
        public static int sMessageCornertipsCount = 0;      //系统邮件的小红点个数
        public static int sActivityCornertipsCount = 0;     //活动小红点个数
        public static int sTaskCornertipsCount = 0;         //任务小红点个数
        public static List<PROTO_TASK_INFO.ActiveType> sActiveType = null;
        public static List<PROTO_TASK_INFO.TaskType> sTaskType = null;
        public static OpenActivityData sActivityData;       //打开活动界面的参数
        public static bool sWaitToOpenActivity = false;
        public static bool sActivityOpen = false;
        public static bool sActivityOpenByLuck = false;
        public static bool sActivityOpenByShouchong = false;
        public static bool sAcvivityOpenByVip = false;
        public static bool sBShouChongGetAwardSuccees = false;
        public static PROTO_MODULE.TSM_MODULE_OPEN mChouJiangOpen = null;      //抽奖模块开放
        public static PROTO_MODULE.TSM_MODULE_OPEN mUCActiveOpen = null;       //UC 活动模块开放
        public static PROTO_CHANNEL_GIFT.TSM_CHANNEL_GIFT_INFO mUCActivyGift = null;
        public static string sUCActivyChannel = string.Empty;
        public static PROTO_BLACK_MARKET.TSM_BLACK_MARKET_APPEAR sBlackShopAppear = null;

        //------------------------ 联赛 ------------------------//
        public static bool sWaitToOpenLeagueRanking = false;
        public static int sFirsyOpenLeagueRanking = 0;

        //------------------------ 社交 ------------------------//
        public static List<TCltFriendInfo> sFriendsList = new List<TCltFriendInfo>();
        public static List<TSM_FRIEND_CHAT> sFriendChatMsgList = new List<TSM_FRIEND_CHAT>();
        //还没有看过的好友聊天（小红点）
        public static List<TSM_FRIEND_CHAT> sFriendCopyChatMsgList = new List<TSM_FRIEND_CHAT>();
        public static List<TSM_FRIEND_OFFLINE_MSG> sFriendOffMsgList = new List<TSM_FRIEND_OFFLINE_MSG>();
        public static List<KuaiJieChatData> sFriendKuaiJieList = new List<KuaiJieChatData>();
        public static bool bSocialHaveOffMsg = true;
        //组队聊天
        public static Queue<PROTO_CUSTOMTEAM.TSM_SEND_CHAT> sChatDataList = null;
        public static int mTeamChatCount = 0;

        //------------------------ 其他 ------------------------//
        public static PROTO_MATCH.TSM_ROOM_MATCH_START sArenaServer = null;
        public static JoyStick.Depot.DepotUI sDepotUI = null;

        public static int GetCurTankIndex()
        {
            return sCurTankIndex;
        }

        /// <summary>
        /// 只接受已选坦克范围内的序号。
        /// </summary>
        public static bool SetCurTankIndex(int Index)
        {
            // Rejects a null list and any index outside 0..Count-1 and keeps the old index. For
            // example, with 3 selected tanks, 3 returns false and 2 is stored.
            if (sSelTanks == null || Index < 0 || Index >= sSelTanks.Count)
            {
                return false;
            }
            sCurTankIndex = Index;
            return true;
        }

        /// <summary>
        /// 当前出战坦克（已选坦克中的当前一辆）的信息，找不到时为 null。
        /// </summary>
        public static TCltTankInfo GetCurTankInfo()
        {
            // The bounds are checked again because sCurTankIndex is public and the selected list
            // can change after the index was set.
            if (sSelTanks == null || sCurTankIndex < 0 || sCurTankIndex >= sSelTanks.Count)
            {
                return null;
            }
            // The selected list only holds ids, so the full record is found by a linear scan of
            // sTanks. The first match wins, and an id missing from sTanks gives null.
            string Id = sSelTanks[sCurTankIndex].Id;
            for (int i = 0; i < sTanks.Count; i++)
            {
                if (sTanks[i].Id == Id)
                {
                    return sTanks[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 上次进入战场的坦克在已选坦克中的序号；那辆坦克已经不在（过期、卖出）时回到 0。
        /// </summary>
        public static int CheckEntryArenaTankID()
        {
            // The id of the tank last taken into battle is read from saved config; empty means
            // none was saved.
            string LastId = GlobalConfig.GetConfigString(GlobalConfig.Key_EnterArenaTank_ID);
            if (!string.IsNullOrEmpty(LastId) && sSelTanks != null)
            {
                for (int i = 0; i < sSelTanks.Count; i++)
                {
                    if (sSelTanks[i].Id == LastId)
                    {
                        return i;
                    }
                }
            }
            // 0 is also returned for a null or empty selected list, so the result is a valid index
            // only when at least one tank is selected.
            return 0;
        }

        private static DataResearchData GetResearchData(TCltTankInfo Tank)
        {
            if (DataManager.s_TankList == null)
            {
                return null;
            }
            // The key is the standard id turned into a string. An entry that is not
            // DataResearchData becomes null through the as cast, and the callers then skip that
            // tank.
            return DataManager.s_TankList[Tank.StdID + string.Empty] as DataResearchData;
        }

        /// <summary>
        /// 是否拥有这一种（轻、中、重）坦克。
        /// </summary>
        public static bool HasThisTankType(int Type)
        {
            // Stops at the first owned tank whose research data has this type. Tanks without
            // research data never count.
            for (int i = 0; i < sTanks.Count; i++)
            {
                DataResearchData Data = GetResearchData(sTanks[i]);
                if (Data != null && Data.m_TankType == Type)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 拥有的坦克中最高的坦克等级，没有坦克时为 0。
        /// </summary>
        public static int GetMaxTankLevel()
        {
            // Starts at 0, so the answer is 0 when there are no tanks or no research data. For
            // example, owned tank levels 3, 5 and 4 give 5.
            int MaxLevel = 0;
            for (int i = 0; i < sTanks.Count; i++)
            {
                DataResearchData Data = GetResearchData(sTanks[i]);
                if (Data != null && Data.m_TankLevel > MaxLevel)
                {
                    MaxLevel = Data.m_TankLevel;
                }
            }
            return MaxLevel;
        }

        /// <summary>
        /// 这一种坦克的这个部位能强化到的最高等级：取拥有的同种坦克中部位上限最高的一辆。
        /// </summary>
        public static int GetMaxStrengthLv(int Type, int Part)
        {
            int MaxLevel = 0;
            for (int i = 0; i < sTanks.Count; i++)
            {
                DataResearchData Data = GetResearchData(sTanks[i]);
                if (Data != null && Data.m_TankType == Type)
                {
                    // The running maximum is passed in and replaced by what the call returns, so
                    // each tank of this type can raise it. Other types are ignored, and no
                    // matching tank leaves 0.
                    MaxLevel = TankEnums.GetPartStrengthMaxLevel(Data, Part, MaxLevel);
                }
            }
            return MaxLevel;
        }

        /// <summary>
        /// 仓库中这种物品的总数。
        /// </summary>
        public static int HasItemNum(uint StdItemId)
        {
            // Adds up every entry with this standard id because one item can sit in several
            // entries. For example, stacks of 10 and 5 give 15. Each count is cast to int.
            int Num = 0;
            for (int i = 0; i < sItems.Count; i++)
            {
                if (sItems[i].StdItemId == StdItemId)
                {
                    Num += (int)sItems[i].Count;
                }
            }
            return Num;
        }

        //------------------------ 社交 ------------------------//
        public static TCltFriendInfo FindFriend(string Id)
        {
            // A linear search by id that returns the first match. A null list or an unknown id
            // gives null, and CheckIsInFriendList and GetSocialRelationType rely on that.
            if (sFriendsList == null)
            {
                return null;
            }
            for (int i = 0; i < sFriendsList.Count; i++)
            {
                if (sFriendsList[i].szID == Id)
                {
                    return sFriendsList[i];
                }
            }
            return null;
        }

        public static bool CheckIsInFriendList(string Id)
        {
            return FindFriend(Id) != null;
        }

        /// <summary>
        /// 与这个玩家的关系：不在列表中为 1（可以加好友），否则是列表中的关系（2 好友，其他为临时、黑名单等）。
        /// </summary>
        public static uint GetSocialRelationType(string Id)
        {
            TCltFriendInfo Info = FindFriend(Id);
            if (Info == null)
            {
                return 1;
            }
            return Info.eType;
        }

        /// <summary>
        /// 可以邀请组队的玩家：在线且还没有在队伍中的好友与临时好友。
        /// </summary>
        public static List<TCltFriendInfo> GetSocialOnlineTeamList()
        {
            // Always returns a new list that is empty rather than null when nobody qualifies, so
            // callers can iterate or change it without touching sFriendsList.
            List<TCltFriendInfo> List = new List<TCltFriendInfo>();
            if (sFriendsList == null)
            {
                return List;
            }
            for (int i = 0; i < sFriendsList.Count; i++)
            {
                if (sFriendsList[i].bOnline && !sFriendsList[i].bteam)
                {
                    List.Add(sFriendsList[i]);
                }
            }
            return List;
        }

        /// <summary>
        /// 未读的好友离线留言数。
        /// </summary>
        public static int GetSocialOffLineCount()
        {
            if (sFriendOffMsgList == null)
            {
                return 0;
            }
            return sFriendOffMsgList.Count;
        }

        /// <summary>
        /// 看过这个玩家的聊天后把他的未读聊天去掉（Id 为空时不去掉），返回剩下的未读聊天数。
        /// </summary>
        public static int SetSocialChatMsgCorner(string Id)
        {
            if (sFriendCopyChatMsgList == null)
            {
                return 0;
            }
            if (!string.IsNullOrEmpty(Id))
            {
                // Drops every unread message from this player, not just the first. For example, 5
                // unread messages with 2 from this player leave 3.
                sFriendCopyChatMsgList.RemoveAll((TSM_FRIEND_CHAT Msg) => Msg.szID == Id);
            }
            return sFriendCopyChatMsgList.Count;
        }

        public static bool CheckHaveKuaiJieChat(string Id)
        {
            if (sFriendKuaiJieList == null)
            {
                return false;
            }
            for (int i = 0; i < sFriendKuaiJieList.Count; i++)
            {
                if (sFriendKuaiJieList[i].mId == Id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 加一个快捷聊天页签，已经有这个玩家时不再加。
        /// </summary>
        public static void AddSocialKuaiJieChat(string Name, string Id)
        {
            if (sFriendKuaiJieList == null)
            {
                // The list is recreated if it was set to null, so adding never fails on a null
                // list.
                sFriendKuaiJieList = new List<KuaiJieChatData>();
            }
            // Duplicates are checked by id only, so a later call with a new name for the same id
            // keeps the old name.
            if (CheckHaveKuaiJieChat(Id))
            {
                return;
            }
            KuaiJieChatData Data = new KuaiJieChatData();
            Data.mId = Id;
            Data.mName = Name;
            sFriendKuaiJieList.Add(Data);
        }

        public static void DeleteSocialKuaiJieChat(string Id)
        {
            if (sFriendKuaiJieList == null)
            {
                return;
            }
            // Removes every tab with this id; an unknown id changes nothing.
            sFriendKuaiJieList.RemoveAll((KuaiJieChatData Data) => Data.mId == Id);
        }

        /// <summary>
        /// 公告是否显示小红点：与活动的角标一样，状态 4（可领取）的才显示。
        /// </summary>
        public static bool GetActivityNoticeTips(PROTO_TASK_INFO.ActiveInfo Info)
        {
            return Info != null && Info.drawstatus == 4;
        }
    }
}
