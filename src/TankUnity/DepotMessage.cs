/*
 * Connects client screens, the server connection and the local item tables. Outgoing requests are
 * wrapped in a MessageObject with a SEND_* type and a SEND_TO_SERVER_* command and passed to
 * GameManager.SendMessage with SendType.Send_Depot. Incoming results are rebroadcast with
 * SendType.Send_Game under GAME_DATA_UPDATE and a ROOM_* command, so listeners pick them out by
 * command and unbox mObj. The *Init methods build UI arrays from the TankNetDataHolder lists and
 * the row arrays in DataManager, using InitItemData. AutoBuy fills four slots using PlayerPrefs
 * and the static s_UsedList, and the Show* methods find or create Unity panels by name.
 */
using UnityEngine;
using System;
using PROTO_SUMMONER;
using System.Collections.Generic;
using PROTO_ITEM_PACK;
using PROTO_COMMONITEM;
using PROTO_ROOM_SHOP;
using PROTO_ORNAMENT;
using PROTO_TANK;
using PROTO_BUSINESS;
using PROTO_GOLD;
using PROTO_BATTLEREPORT;
using PROTO_ARENA;
using PROTO_ROWLOGIN;
using PROTO_NEWVIP;
using PROTO_CORPS;
using PROTO_CORPS_LEAGUE;
using PROTO_MENU;
using PROTO_FRIEND;

namespace TankUnity
{
    /// <summary>
    /// Every member is static, so each field below is one process-wide value shared by all callers,
    /// and the methods are called without an instance.
    /// </summary>
    public class DepotMessage
    {
        /// <summary>
        /// Assigned by UIDepotDataUpdate before it broadcasts, so code that did not catch that
        /// message can still read the last full summoner snapshot here. Null until the first update
        /// arrives.
        /// </summary>
        public static TCltRoomSummoner BackupData = null;
        /// <summary>
        /// Assigned by UIDepotDataUpdate_Gold. The broadcast carries only the Gold value, so this
        /// is the one place where the whole gold message can still be read.
        /// </summary>
        public static TSM_GOLD_UPDATE BackupData_Gold = null;
        /// <summary>
        /// Assigned by UIDepotDataUpdate_Battlereport with the same object it broadcasts. Null
        /// until the first battle report comes in.
        /// </summary>
        public static TSM_BATTLEREPORT BackupBattlerportData = null;
        /// <summary>
        /// Static slot for a level-update message. It starts null, and no method of this class
        /// writes it.
        /// </summary>
        public static TSM_ROOM_UPDATE_LEVEL BackupUpdateLevel = null;
        /// <summary>
        /// Static slot for an experience-update message. It starts null, and no method of this
        /// class writes it.
        /// </summary>
        public static TSM_ROOM_UPDATE_EXP BackupUpdateEXP = null;

        /// <summary>
        /// Starts null. No method in this class assigns or reads it.
        /// </summary>
        public static TSM_ROWLOGIN_AWARD sAwardData = null;//收集的数据

        /// <summary>
        /// Static slots for team messages, the full update and the member-point update. Both start
        /// null and are not written by any method of this class.
        /// </summary>
        public static TSM_CORPS_UPDATE_ALL BackupData_Team = null;
        public static TSM_CORPS_UPDATE_MEMBER_POINT BackupData_TeamPoint = null;

        /// <summary>
        /// Starts at -1. UICreateRoleUpdate sets it to CREATEROLE_CREATECOMPLETE just before it
        /// broadcasts ROOM_CREATEROLE_COMPLETE, so the value holds even for code that runs after
        /// that message.
        /// </summary>
        public static int BackupMessage = -1;
        /// <summary>
        /// These flags and the counters below start at false or 0. No method of this class changes
        /// them, so readers see whatever other code last stored.
        /// </summary>
        public static bool isCreateRole = false;
        public static bool isSeqLogin = false;
        public static bool isOpenGuideResultPanel = false;//功能开启导引

        public static bool isArenaReturn = false;
        public static int CurDataSilver = 0;
        public static int CurDataResExp = 0;
        public static float UpdateExpBefore = 0f;
        public static float UpdateExpAfter = 0f;
        public static float UpdateExpUpgrade = 0f;

        /// <summary>
        /// League limits and end time. They start at 0 and are not assigned in this class.
        /// </summary>
        public static uint LeagueEndTime = 0;
        public static uint LeagueNumberLimit = 0;
        public static uint LeagueCorpsRankLimit = 0;

        public static void InfoPanelGetNameChange()
        {
            // Carries no payload (mObj is null). The type and command pair alone tells the server
            // side what is asked.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_INFO_PANEL;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_GET_NAME_CHANGE;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void InfoPanelSetName(string NewName)
        {
            // The name is sent exactly as passed in. There is no trimming, length check or empty
            // check before the request goes out.
            TCM_ROOM_SET_NAME Data = new TCM_ROOM_SET_NAME();
            Data.Name = NewName;

            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_INFO_PANEL;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_SET_NAME;
            TempMessage.mObj = Data;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        /// <summary>
        /// 显示错误信息，然后回到登录界面
        /// </summary>
        public static void ShowErrorMessageAndGoBackToLoginScene(string ErrorMsg, bool bShowButton = false)
        {
            // Steps run in order. The error is logged, then the login panel is told over the local
            // Send_Game channel to clear its network data, and only then is the error panel shown.
            GameUtil.LogError(ErrorMsg, true);

            //call login scene to clear network data
            MessageObject ClearLoginData = new MessageObject();
            ClearLoginData.mType = MessageConst.LOGIN_PANEL;
            ClearLoginData.mCmd = MessageConst.LOGIN_PANEL_CLEAR_LOGIN_DATA;
            GameManager.SendMessage(SendType.Send_Game, ClearLoginData);

            //show error ui
            PlayerController.ShowErrorPanel(ErrorMsg.Trim() + Str.L("即将返回登录界面"), bShowButton);
        }

        public static void SendToServerDepotClientReady()
        {
            // Logs the call, then sends the ready request with no payload. mObj keeps whatever
            // MessageObject's constructor gives it.
            GameUtil.Log("SendToServerDepotClientReady", true);
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LOADING_PLAYER_INFO_PANEL;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_PLAYER_CLIENT_READY;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }
        public static void UIDepotDataUpdate(TCltRoomSummoner Data)
        {
            // The backup is stored before the broadcast. Any handler that reads
            // DepotMessage.BackupData instead of mObj therefore sees the same object as the one
            // sent.
            BackupData = Data;
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_UPDATE_ALL;
            TempMessage.mObj = Data;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataResNameChange(TSM_ROOM_RES_NAME_CHANGE data)
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_RES_NAME_CHANGE;
            // Only the price goes out, and as a string. A receiver that needs a number must parse
            // it back.
            TempMessage.mObj = data.price.ToString();
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataResNameChangeERROR(TSM_ROOM_SET_NAME_ERR data)
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_RES_NAME_CHANGEERROR;
            // The error code is forwarded as its string form, not as the original message object.
            TempMessage.mObj = data.Error.ToString();
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataResNameChangeOK(TSM_ROOM_UPDATE_NAME data)
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_RES_NAME_CHANGEOK;
            // Only the new name travels in mObj. The rest of the update message is dropped.
            TempMessage.mObj = data.Name.ToString();
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataMatchTimeCountStop()
        {
            // No payload. Receivers react to ROOM_MATCH_TIME_COUNT_STOP alone.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_MATCH_TIME_COUNT_STOP;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataChangeLogo(int m_Country)
        {
            // The country value is boxed as an int in mObj, so a receiver must unbox it as int.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_ICONCHANGE;
            TempMessage.mObj = m_Country;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataGeRenZhanBao(int m_Index)
        {
            // The index goes out as a boxed int under ROOM_GERENZHANBAO.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_GERENZHANBAO;
            TempMessage.mObj = m_Index;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataPaiHangZhanBao()
        {
            // No payload. Only the PAIHANGBANG_ZHANBAO command is sent.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.PAIHANGBANG_ZHANBAO;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //清楚数据，返回登录场景
        public static void UIDepotDataClear()
        {
            // Only ROOM_CLEAR is broadcast. The static backups and flags of this class are not
            // reset here.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_CLEAR;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataMaxTankLevel()
        {
            // No payload. Only ROOM_TANK_MAX is broadcast.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_TANK_MAX;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataVIP()
        {
            // Two broadcasts go out in order: ROOM_VIP_UPDATE with no payload, then the VIP panel
            // init shown below.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_VIP_UPDATE;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
            // After the VIP update, the VIP panel is also asked to re-initialise and to play the
            // effect of the VIP gained (VipUI reads the payload as a bool).
            SendGameMessage(MessageConst.PANEL_VIP_PANEL_INIT, true);
        }

        public static void UIDepotDataVIPContents(int m_Type)
        {
            // The VIP content type goes out as a boxed int under ROOM_VIP_CONTENTS_UPDATE.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_VIP_CONTENTS_UPDATE;
            TempMessage.mObj = m_Type;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UICreateRoleUpdate()
        {
            // Set before the broadcast, so handlers of ROOM_CREATEROLE_COMPLETE already see
            // BackupMessage at its new value.
            BackupMessage = MessageConst.CREATEROLE_CREATECOMPLETE;

            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_CREATEROLE_COMPLETE;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UICreateRoleErrorUpdate(TSM_ROOM_CREATESUMMONFAIL m_Error)
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_CREATEROLE_ERROR;
            // Only errmsg is forwarded. Nothing else in the failure message reaches listeners.
            TempMessage.mObj = m_Error.errmsg;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }
        public static void SendVIPBuyData(uint m_VIPType)
        {
            MessageObject TempMessage = new MessageObject();
            // The chosen VIP type is sent as the ID field of TCM_VIP_BUY under the VIP message
            // type.
            TCM_VIP_BUY m_VIPTypeData = new TCM_VIP_BUY();
            m_VIPTypeData.ID = m_VIPType;

            TempMessage.mType = MessageConst.SEND_VIP_MESSAGE;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_VIP_BUY;
            TempMessage.mObj = m_VIPTypeData;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }
        public static void SendToServerCreateRole(string m_RoleName)
        {
            // Logs the request, then wraps the role name in TCM_ROOM_CREATESUMMONER. No validation
            // of the name happens here.
            GameUtil.Log("SendToServerCreateRole", true);
            TCM_ROOM_CREATESUMMONER Data = new TCM_ROOM_CREATESUMMONER();
            Data.Name = m_RoleName;
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_CREATE_ROLE;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_CREATE_ROLE;
            TempMessage.mObj = Data;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //各个页面中点击坦克刷新研究所
        public static void OnResearchUIRefresh(int type = -1)
        {
            // When the caller omits type, -1 is what gets boxed and sent, so receivers must handle
            // -1 along with real type values.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_RESEARCH_REFRESH;
            TempMessage.mObj = type;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //在研究所中点击坦克切换坦克
        public static void OnResearchSeleteTank(uint Position, string id)
        {
            // The request pairs the slot Position with the tank id string and goes out under
            // SEND_ROOM_RESEARCH_INFO.
            TCM_TANK_SELECT data = new TCM_TANK_SELECT();
            data.Position = Position;
            data.id = id;

            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_RESEARCH_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_RESEARCH_SELETE_TANK;
            TempMessage.mObj = data;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //购买坦克位置
        public static void OnResearchBuyCangkuPos()
        {
            // The request is sent with the SEND_UPDATE_TANK_INFO command under the research info
            // type. It carries only the Silver field.
            TCM_TANK_SELECT_COUNT data = new TCM_TANK_SELECT_COUNT();
            data.Silver = 0;    //0 = buy
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_RESEARCH_INFO;
            TempMessage.mCmd = MessageConst.SEND_UPDATE_TANK_INFO;
            TempMessage.mObj = data;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void UIDepotDataUpdate_Gold(TSM_GOLD_UPDATE Data)
        {
            // The whole gold message is kept in BackupData_Gold, while mObj carries only
            // Data.Gold. Listeners unbox that field's type directly.
            BackupData_Gold = Data;
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_GOLD_UPDATE;
            TempMessage.mObj = Data.Gold;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataUpdate_Battlereport(TSM_BATTLEREPORT Data)
        {
            // The report is both stored in BackupBattlerportData and sent whole as mObj, so both
            // hold the same reference.
            BackupBattlerportData = Data;
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_BATTLEREPORT_UPDATE;
            TempMessage.mObj = Data;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //研发坦克
        public static void OnResearchDevelopTank(uint id)
        {
            // The tank id goes into StdTankID of TCM_TANK_ADD and is sent under the research
            // add-tank command.
            TCM_TANK_ADD data = new TCM_TANK_ADD();
            data.StdTankID = id;
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_RESEARCH_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_RESEARCH_ADD_TANK;
            TempMessage.mObj = data;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void UIDepotDataUpdate_PiPeiWaitingTime(uint m_WaitingTime)
        {
            // The waiting time is boxed as a uint. Unboxing it as int throws InvalidCastException,
            // so receivers must unbox it as uint.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_PIPEI_WAITING_TIME;
            TempMessage.mObj = m_WaitingTime;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }
        public static void UIDepotDataUpdate_ChatLableCancel()
        {
            // No payload. Only ROOM_CANCEL_CHAT_LABLE is broadcast.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_CANCEL_CHAT_LABLE;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }
        public static void UIDepotDataUpdate_PiPeiCancel()
        {
            // No payload. Only ROOM_PIPEI_WAITING_CANCEL is broadcast.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_PIPEI_WAITING_CANCEL;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }
        public static void UIDepotDataUpdate_Level(TCltRoomSummoner sPlayer)
        {
            // The whole summoner object is sent, and the receiver reads the field it needs. The
            // statistics methods below do the same with their own commands.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEVEL;
            TempMessage.mObj = sPlayer;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }
        public static void UIDepotDataUpdate_Silver(uint DataSilver)
        {
            // The silver amount is boxed as uint, so a listener must unbox it as uint and not int.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_SILVER;
            TempMessage.mObj = DataSilver;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataUpdate_SUMFIGHTCOUNT(TCltRoomSummoner sPlayer)
        {
            // The same summoner object as in UIDepotDataUpdate_Level, sent under the fight-count
            // command.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_SUMFIGHTCOUNT;
            TempMessage.mObj = sPlayer;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataUpdate_KILLCOUNT(TCltRoomSummoner sPlayer)
        {
            // The summoner object is sent under the kill-count command.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_KILLCOUNT;
            TempMessage.mObj = sPlayer;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataUpdate_DAMAGE(TCltRoomSummoner sPlayer)
        {
            // The summoner object is sent under the damage command.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_DAMAGE;
            TempMessage.mObj = sPlayer;

            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataUpdate_Resexp(uint DataResexp)
        {
            // The value is boxed as uint under ROOM_RESEXP.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_RESEXP;
            TempMessage.mObj = DataResexp;

            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataUpdate_Exp(uint DataExp)
        {
            // The value is boxed as uint under ROOM_EXP.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_EXP;
            TempMessage.mObj = DataExp;

            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataUpdate_LastFightTime(string DataLastFightTime)
        {
            // The last fight time is forwarded as a string, unparsed.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LAST_FIGHT_TIME;
            TempMessage.mObj = DataLastFightTime;

            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataUpdate_DieCount(uint DataDieCount)
        {
            // The value is boxed as uint under ROOM_DIECOUNT.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_DIECOUNT;
            TempMessage.mObj = DataDieCount;

            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataUpdate_AtkCount(uint DataAtkCount)
        {
            // The value is boxed as uint under ROOM_ATKCOUNT.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_ATKCOUNT;
            TempMessage.mObj = DataAtkCount;

            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataUpdatePiPeiWaitingTimeInit(uint m_WaitingTime)
        {
            // Same payload type as UIDepotDataUpdate_PiPeiWaitingTime, but a separate command, so
            // listeners can tell the initial value apart from later updates.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_PIPEI_WAITING_TIME_INIT;
            TempMessage.mObj = m_WaitingTime;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIDepotDataUpdate_AtkokCount(uint DataAtkokCount)
        {
            // The value is boxed as uint under ROOM_ATKOKCOUNT.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_ATKOKCOUNT;
            TempMessage.mObj = DataAtkokCount;

            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UIUseItemAdd(TCltItemInfo curInfo)
        {
            // A one-element array, so listeners get the same array shape as the full init message.
            // The loop body runs exactly once.
            ItemData[] uiData = new ItemData[1];
            for (int i = 0; i < 1; i++)
            {
                uiData[i] = new ItemData();
                uiData[i].itemID = curInfo.ItemID + "";
                uiData[i].nCount = curInfo.Count;
                uiData[i].overLayCount = curInfo.OverlayCount;
                // Position is copied so the receiver knows which use slot the item fills, in the
                // same index space as UIUseItemInit. InitItemData then adds the display fields
                // from the item table.
                uiData[i].position = curInfo.Position;
                uiData[i].resID = curInfo.StdItemId;
                DepotMessage.InitItemData(uiData[i], ItemType.Use);
            }
            MessageObject mcb = new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_USE_ITEM_ADD, uiData);
            GameManager.SendMessage(SendType.Send_Game, mcb);
        }
        public static void UIPackageAdd(TCltItemInfo curInfo)
        {
            // Same one-element pattern as UIUseItemAdd, but without Position, and sent under
            // ROOM_PACKAGE_ADD.
            PackageItemData[] uiData = new PackageItemData[1];
            for (int i = 0; i < 1; i++)
            {
                uiData[i] = new PackageItemData();
                uiData[i].itemID = curInfo.ItemID + "";
                uiData[i].nCount = curInfo.Count;
                uiData[i].overLayCount = curInfo.OverlayCount;
                uiData[i].resID = curInfo.StdItemId;
                DepotMessage.InitItemData(uiData[i], ItemType.Package);
            }
            MessageObject mcb = new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_PACKAGE_ADD, uiData);
            GameManager.SendMessage(SendType.Send_Game, mcb);
        }
        public static void UIShopItemAdd(TCltShopItem curInfo)
        {
            ShopItemData[] uiData = new ShopItemData[1];
            for (int i = 0; i < 1; i++)
            {
                uiData[i] = new ShopItemData();
                // For shop entries the itemID is the shop Index turned into a string, not an item
                // instance id. Currency is cast to int as priceType.
                uiData[i].itemID = curInfo.Index + "";
                uiData[i].priceType = (int)curInfo.Currency;
                uiData[i].price = curInfo.BuyPrice;
                uiData[i].resID = curInfo.StdItemId;
                DepotMessage.InitItemData(uiData[i], ItemType.Shop);
            }
            MessageObject mcb = new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_DEPOT_ADD, uiData);
            GameManager.SendMessage(SendType.Send_Game, mcb);
        }
        public static void UIDepotItemAdd(TCltItemInfo curInfo)
        {
            // One-element depot array. InitItemData with ItemType.Depot also sets orderID and
            // useFull on the entry.
            DepotItemData[] uiData = new DepotItemData[1];
            for (int i = 0; i < 1; i++)
            {
                uiData[i] = new DepotItemData();
                uiData[i].itemID = curInfo.ItemID;
                uiData[i].nCount = curInfo.Count;
                uiData[i].overLayCount = curInfo.OverlayCount;
                uiData[i].resID = curInfo.StdItemId;
                DepotMessage.InitItemData(uiData[i], ItemType.Depot);
            }
            MessageObject mcb = new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_DEPOT_ADD, uiData);
            GameManager.SendMessage(SendType.Send_Game, mcb);
        }
        public static void UIUseItemRemove(string curID)
        {
            // Removal reuses the add command. The entry carries only the id, a count of 0 and icon
            // "None", and no item-table lookup is done.
            ItemData[] uiData = new ItemData[1];
            for (int i = 0; i < 1; i++)
            {
                uiData[i] = new ItemData();
                uiData[i].itemID = curID;
                uiData[i].nCount = 0;
                uiData[i].icon = "None";
            }
            MessageObject mcb = new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_USE_ITEM_ADD, uiData);
            GameManager.SendMessage(SendType.Send_Game, mcb);
        }
        public static void UIPackageRemove(string curID)
        {
            // The package removal is an entry with the id and a count of 0, sent under
            // ROOM_PACKAGE_ADD.
            PackageItemData[] uiData = new PackageItemData[1];
            for (int i = 0; i < 1; i++)
            {
                uiData[i] = new PackageItemData();
                uiData[i].itemID = curID;
                uiData[i].nCount = 0;
            }
            MessageObject mcb = new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_PACKAGE_ADD, uiData);
            GameManager.SendMessage(SendType.Send_Game, mcb);
        }
        public static void UIDepotITemRemove(string curID)
        {
            // The depot removal is an entry with the id and a count of 0, sent under
            // ROOM_DEPOT_ADD.
            DepotItemData[] uiData = new DepotItemData[1];
            for (int i = 0; i < 1; i++)
            {
                uiData[i] = new DepotItemData();
                uiData[i].itemID = curID;
                uiData[i].nCount = 0;
            }
            MessageObject mcb = new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_DEPOT_ADD, uiData);
            GameManager.SendMessage(SendType.Send_Game, mcb);
        }



        // ----------------------------------------以下部分为共通部分--------------------------------------------------
        public static void UIShopItemInit()
        {
            // Runs only when another part of the code has set the shop dirty flag. The flag is
            // cleared before building, so later calls do nothing until it is set again.
            if (!OnPackageDataUpdate.s_ShopItemNeedUpdate)
            {
                return;
            }
            OnPackageDataUpdate.s_ShopItemNeedUpdate = false;

            // The array length follows the shop list, so an empty list still sends an empty array
            // under ROOM_INIT_SHOP_DATA.
            int numShopItem = TankNetDataHolder.sShopItems.Count;
            ShopItemData[] uiData = new ShopItemData[numShopItem];

            for (int i = 0; i < numShopItem; i++)
            {
                uiData[i] = new ShopItemData();
                uiData[i].itemID = TankNetDataHolder.sShopItems[i].Index + "";
                uiData[i].priceType = (int)TankNetDataHolder.sShopItems[i].Currency;
                uiData[i].price = TankNetDataHolder.sShopItems[i].BuyPrice;
                uiData[i].resID = TankNetDataHolder.sShopItems[i].StdItemId;
                DepotMessage.InitItemData(uiData[i], ItemType.Shop);
            }
            MessageObject mcb = new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_INIT_SHOP_DATA, uiData);
            GameManager.SendMessage(SendType.Send_Game, mcb);
        }
        public static void UIUseItemInit()
        {
            // Gated by the use-item dirty flag, cleared before building like the shop init.
            if (!OnPackageDataUpdate.s_UseItemNeedUpdate)
            {
                return;
            }
            OnPackageDataUpdate.s_UseItemNeedUpdate = false;

            // The array always has MAX_USE_ITEM_COUNT entries, whatever number of use items
            // exists. For example, with 4 slots and one item at Position 2, the result is empty,
            // empty, item, empty. An item whose Position is not below the maximum is never shown.
            ItemData[] uiData = new ItemData[OnPackageDataUpdate.MAX_USE_ITEM_COUNT];
            int numUseItem = TankNetDataHolder.sUseItems.Count;

            for (int i = 0; i < OnPackageDataUpdate.MAX_USE_ITEM_COUNT; i++)
            {
                uiData[i] = new ItemData();

                PROTO_ITEM_PACK.TCltItemInfo pData = null;
                // Linear search for the item in slot i. The break keeps the first match when two
                // items share a Position.
                for (int j = 0; j < numUseItem; ++j)
                {
                    if (TankNetDataHolder.sUseItems[j].Position == i)
                    {
                        pData = TankNetDataHolder.sUseItems[j];
                        break;
                    }
                }

                if (pData != null)
                {
                    uiData[i].itemID = pData.ItemID + "";
                    uiData[i].nCount = pData.Count;
                    uiData[i].position = (uint)i;
                    uiData[i].resID = pData.StdItemId;
                    DepotMessage.InitItemData(uiData[i], ItemType.Use);
                }
                else
                {
                    // A placeholder for an empty slot keeps the slot's position, so the UI can
                    // still address it.
                    uiData[i].itemID = "";
                    uiData[i].icon = "None";
                    uiData[i].nCount = 0;
                    uiData[i].position = (uint)i;
                }

            }

            MessageObject mcb = new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_INIT_USE_DATA, uiData);
            GameManager.SendMessage(SendType.Send_Game, mcb);
        }
        public static void UIDepotItemInit()
        {
            // Gated by the depot flag in OnDepotDataUpdate and cleared before the build, so
            // duplicate calls send nothing.
            if (!OnDepotDataUpdate.s_DepotItemNeddUpdate)
            {
                return;
            }
            OnDepotDataUpdate.s_DepotItemNeddUpdate = false;
            int numDepotItem = TankNetDataHolder.sItems.Count;
            DepotItemData[] uiData = new DepotItemData[numDepotItem];

            // One entry per element of TankNetDataHolder.sItems, in list order. Each is filled
            // through InitItemData with ItemType.Depot.
            for (int i = 0; i < numDepotItem; i++)
            {
                uiData[i] = new DepotItemData();
                uiData[i].itemID = TankNetDataHolder.sItems[i].ItemID + "";
                uiData[i].nCount = TankNetDataHolder.sItems[i].Count;
                uiData[i].overLayCount = TankNetDataHolder.sItems[i].OverlayCount;
                uiData[i].resID = TankNetDataHolder.sItems[i].StdItemId;
                DepotMessage.InitItemData(uiData[i], ItemType.Depot);
            }
            MessageObject mcb = new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_INIT_DEPOT_DATA, uiData);
            GameManager.SendMessage(SendType.Send_Game, mcb);
        }
        public static void UIPackageDataInit()
        {
            // Reads the same TankNetDataHolder.sItems list as UIDepotItemInit, but uses its own
            // flag, PackageItemData entries and ROOM_INIT_PACKAGE_DATA.
            if (!OnPackageDataUpdate.s_PackageItemNeddUpdate)
            {
                return;
            }
            OnPackageDataUpdate.s_PackageItemNeddUpdate = false;
            int numPackageItem = TankNetDataHolder.sItems.Count;
            PackageItemData[] uiData = new PackageItemData[numPackageItem];

            for (int i = 0; i < numPackageItem; i++)
            {
                uiData[i] = new PackageItemData();
                uiData[i].itemID = TankNetDataHolder.sItems[i].ItemID + "";
                uiData[i].nCount = TankNetDataHolder.sItems[i].Count;
                uiData[i].overLayCount = TankNetDataHolder.sItems[i].OverlayCount;
                uiData[i].resID = TankNetDataHolder.sItems[i].StdItemId;
                DepotMessage.InitItemData(uiData[i], ItemType.Package);
            }
            MessageObject mcb = new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_INIT_PACKAGE_DATA, uiData);
            GameManager.SendMessage(SendType.Send_Game, mcb);
        }

        //------------------------ 涂装页面和坦克页面数据交换  begin ----------------------//
        // 点击确认购买进行购买
        public static void SendBuyPaint()
        {
            TCM_TANK_BUY_ORNAMENT Data = new TCM_TANK_BUY_ORNAMENT();
            // The ornament type comes from the currently selected paint tag. Id and expiry come
            // from the item selected in the paint list.
            Data.Type = (uint)OnClickPaintTag.sType;
            // uint.Parse throws FormatException if the selected item's id is not a plain number.
            Data.OrnamentId = uint.Parse(OnPaintUpdateDate.sSelectItem.mItemID);
            Data.ExpirationTime = (uint)OnPaintUpdateDate.sSelectItem.mTime;
            MessageObject TempMessage = new MessageObject();
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_BUY_ORNAMENT;
            TempMessage.mType = MessageConst.SEND_ROOM_TANK_INFO;
            TempMessage.mObj = Data;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }
        //请求通讯数据，选中一个装饰物
        public static void SendSelectOrnament(int id)
        {
            // The selected ornament id is cast straight to uint. The tank is resolved below.
            TCM_TANK_SELECT_ORNAMENT Data = new TCM_TANK_SELECT_ORNAMENT();
            Data.Type = (uint)OnClickPaintTag.sType;
            Data.OrnamentId = (uint)id;
            // The current tank's slot index picks an entry in sSelTanks. Its Id is then looked up
            // through DataManager to get the TCltTankInfo whose Id is sent.
            int index = TankNetDataHolder.GetCurTankIndex();
            string Id = TankNetDataHolder.sSelTanks[index].Id;
            TCltTankInfo info = DataManager.GetTankInfo(Id);
            Data.id = info.Id;
            MessageObject TempMessage = new MessageObject();
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_SELECT_SHIZHUANG;
            TempMessage.mType = MessageConst.SEND_ROOM_TANK_INFO;
            TempMessage.mObj = Data;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //初始化涂装页面数据：涂装界面打开时显示它（列表、金币、当前坦克）
        public static void UITankTuZhuangDataInit()
        {
            // Does nothing when the paint panel instance does not exist yet.
            if (OnPaintUpdateDate.mIns != null)
            {
                OnPaintUpdateDate.mIns.Show();
            }
        }
        //初始化所有装饰物
        public static List<PaintItemData> TankPaintDataInit()
        {
            // Builds the paint list once and caches it. It returns null when the ornament table is
            // missing, and also when a list is already cached. Callers read
            // OnPaintUpdateDate.sPaintItemData, not the return value.
            if (DataManager.s_OrnamentItems == null)
            {
                GameUtil.LogError("not have OrnamentItems value", true);
                return null;
            }
            // To force a rebuild, OnPaintUpdateDate.sPaintItemData must be set to null first.
            // Otherwise this call returns at once and the cache stays.
            if (OnPaintUpdateDate.sPaintItemData != null)
            {
                return null;
            }
            int numPackageItem = DataManager.s_OrnamentItems.Length;
            // uiData is as long as the whole table but is only filled at the row indexes that
            // start a new id. tList is the compact result.
            PaintItemData[] uiData = new PaintItemData[numPackageItem];
            List<PaintItemData> tList = new List<PaintItemData>();
            int sLength = 0;
            int tEquals = -1;
            for (int i = 0; i < numPackageItem; i++)
            {
                string[] tarrData = DataManager.s_OrnamentItems[i];
                // Only rows whose column 7 equals the current paint tag type are used. int.Parse
                // throws on a non-numeric column 7.
                if (OnClickPaintTag.sType == int.Parse(tarrData[7]))
                {
                    bool bEquals = false;
                    // Linear scan for an entry with the same id (column 0). On a match, tEquals
                    // keeps its index so the row's price can be appended to that entry.
                    for (int j = 0; j < tList.Count; j++)
                    {
                        if (tList[j].itemID.Equals(tarrData[0]))
                        {
                            bEquals = true;
                            tEquals = j;
                            break;
                        }
                    }

                    if (!bEquals)
                    {
                        uiData[i] = new PaintItemData();
                        uiData[i].itemID = tarrData[0];
                        uiData[i].name = tarrData[1];
                        uiData[i].type = int.Parse(tarrData[7]);
                        uiData[i].icon = tarrData[2];
                        uiData[i].resID = tarrData[3];
                        uiData[i].priceItem = new List<PaintPriceDataItem>();
                        // Defaults are not bought (buytype 0) and no time (-1). The ownership pass
                        // below overwrites both for ornaments the player holds.
                        uiData[i].buytype = 0;
                        uiData[i].time = -1;

                        PaintPriceDataItem tPaintPrice = new PaintPriceDataItem();
                        // Empty price cells become 0 only for the first row of an id. Column 4
                        // holds gamemoney and column 6 holds rmb.
                        if (tarrData[4].Length == 0)
                        {
                            tPaintPrice.gamemoney = 0;
                        }
                        else
                        {
                            tPaintPrice.gamemoney = int.Parse(tarrData[4]);
                        }
                        if (tarrData[6].Length == 0)
                        {
                            tPaintPrice.rmb = 0;
                        }
                        else
                        {
                            tPaintPrice.rmb = int.Parse(tarrData[6]);
                        }

                        // The duration column is kept as text and not parsed.
                        tPaintPrice.time = tarrData[5];
                        uiData[i].priceItem.Add(tPaintPrice);
                        tList.Add(uiData[i]);
                        sLength++;
                    }
                    else
                    {
                        // Duplicate rows read price and time from columns 4, 6 and 5, like the
                        // first row. The price columns must be numeric or
                        // int.Parse throws.
                        PaintPriceDataItem tPaintPrice = new PaintPriceDataItem();
                        tPaintPrice.gamemoney = int.Parse(tarrData[4]);
                        tPaintPrice.rmb = int.Parse(tarrData[6]);
                        tPaintPrice.time = tarrData[5];
                        tList[tEquals].priceItem.Add(tPaintPrice);
                    }
                }
            }

            // Ownership pass. Each list entry takes the first owned ornament with the same numeric
            // id and type. For example, an entry with id "12" and type 1 that matches an owned
            // ornament (ID 12, Type 1) gets that ornament's ExpirationTime and buytype 1.
            if (TankNetDataHolder.sOrnamentItems != null)
            {
                numPackageItem = TankNetDataHolder.sOrnamentItems.Count;
                for (int i = 0; i < tList.Count; i++)
                {
                    for (int j = 0; j < numPackageItem; j++)
                    {
                        // The entry's itemID is parsed on every comparison and must be numeric, or
                        // int.Parse throws.
                        if (int.Parse(tList[i].itemID) == TankNetDataHolder.sOrnamentItems[j].ID && tList[i].type == TankNetDataHolder.sOrnamentItems[j].Type)
                        {
                            tList[i].time = (int)TankNetDataHolder.sOrnamentItems[j].ExpirationTime;
                            tList[i].buytype = 1;
                            break;
                        }
                    }
                }
            }
            // The cache is stored here, and later calls return early because of the check above.
            OnPaintUpdateDate.sPaintItemData = tList;
            return tList;
        }

        public static void UITankPaintDataInit()
        {
            // The return value is ignored, because the method returns null when the cache already
            // exists. The list is read from the static field instead.
            TankPaintDataInit();
            // Called after the list exists and before it is copied, so whatever it changes on the
            // items is in the array sent.
            OnPaintUpdateDate.RefreshListTime();
            // ToArray makes a new array, but the PaintItemData objects in it are the same
            // references as in the cached list.
            MessageObject mcb = new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_INIT_PAINT_DATA, OnPaintUpdateDate.sPaintItemData.ToArray());
            GameManager.SendMessage(SendType.Send_Game, mcb);
        }
        //------------------------ 涂装页面和坦克页面数据交换  end ----------------------//

        //-------通知服务器购买商品Begin----------//
        public static void SendGetBuyItem(string id)
        {
            TCM_BUSINESS req = new TCM_BUSINESS();
            req.businessid = "";
            MessageObject TempMessage = new MessageObject();
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_BUY_GOODS;
            TempMessage.mType = MessageConst.SEND_ROOM_GET_BUYITEM;
            TempMessage.mObj = req;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void SendBuyMoney(int id)
        {
            // The id is cast to uint. The "send buy" line is written at error level before the
            // request goes out.
            TCM_ROOM_SHOP_BUY_CURRENCY data = new TCM_ROOM_SHOP_BUY_CURRENCY();
            data.id = (uint)id;
            MessageObject TempMessage = new MessageObject();
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_SHOP_BUY_CURRENCY;
            TempMessage.mType = MessageConst.SEND_ROOM_SHOP_INFO;
            TempMessage.mObj = data;
            GameUtil.LogError("send buy", true);
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }
        //-------通知服务器购买商品End----------//
        public static void SendBuyMsg()
        {
            // Every field comes from the static PackageBuyPanel.s_BuyPanel, so that panel must
            // exist before this call.
            TCM_ROOM_SHOP_BUY data = new TCM_ROOM_SHOP_BUY();
            data.BuyCount = PackageBuyPanel.s_BuyPanel.GetBuyCount();
            data.BuyPrice = PackageBuyPanel.s_BuyPanel.GetBuyPrice();
            data.Index = PackageBuyPanel.s_BuyPanel.GetIndex();
            // Pack is 0 for the Shop buy type and 1 for any other type.
            data.Pack = (uint)(PackageBuyPanel.s_BuyPanel.m_BuyType == PackageBuyPanel.ShopType.Shop ? 0 : 1);
            data.Position = PackageBuyPanel.s_BuyPanel.m_BuyPos;
            data.StdItemId = PackageBuyPanel.s_BuyPanel.GetResId();
            MessageObject TempMessage = new MessageObject();
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_SHOP_BUY;
            TempMessage.mType = MessageConst.SEND_ROOM_SHOP_INFO;
            TempMessage.mObj = data;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void SendSailMsg()
        {
            // The item id and count come from the static sell panel, and the pack number from the
            // static PackageSailPanel.s_SailID.
            TCM_ROOM_SHOP_SELL data = new TCM_ROOM_SHOP_SELL();
            data.ItemID = PackageSailPanel.s_SailPanel.m_dItemData.itemID;
            data.Pack = PackageSailPanel.s_SailID;
            data.SellCount = PackageSailPanel.s_SailPanel.GetSailCount();
            MessageObject TempMessage = new MessageObject();
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_SELL;
            TempMessage.mType = MessageConst.SEND_ROOM_SHOP_INFO;
            TempMessage.mObj = data;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void SendMoveMsg(string ItemId, uint Pos, uint mCount)
        {
            // Moves from pack 0, position 0, to pack 1 at Pos. AutoBuy passes the slot index 0 to
            // 3 as Pos, which matches the Position that UIUseItemInit compares use items against.
            TCM_ITEM_MOVE data = new TCM_ITEM_MOVE();
            data.FromPack = 0;
            data.FromPosition = 0;
            data.ToPack = 1;
            data.ItemID = ItemId;
            data.ToPosition = Pos;
            data.MoveCount = mCount;
            MessageObject TempMessage = new MessageObject();
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_MOVE;
            TempMessage.mType = MessageConst.SEND_ROOM_ITEM_PACK_INFO;
            TempMessage.mObj = data;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void SendMoveBackMsg(ItemData pData)
        {
            // The reverse of SendMoveMsg. It moves the whole count (pData.nCount) from pack 1 at
            // the item's position back to pack 0, position 0.
            TCM_ITEM_MOVE data = new TCM_ITEM_MOVE();
            data.FromPack = 1;
            data.FromPosition = pData.position;
            data.ToPack = 0;
            data.ToPosition = 0;
            data.ItemID = pData.itemID;
            data.MoveCount = pData.nCount;
            MessageObject TempMessage = new MessageObject();
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_MOVE;
            TempMessage.mType = MessageConst.SEND_ROOM_ITEM_PACK_INFO;
            TempMessage.mObj = data;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //-------------------自动购买Start-----------//
        public static List<uint> s_UsedList = new List<uint>();

        /// <summary>
        /// Returns the first standard item id in TankNetDataHolder.sItems that is not yet in
        /// s_UsedList and not already in any use item. It returns 0 when there is none, and AutoBuy
        /// treats 0 as skip.
        /// </summary>
        public static uint GetUnUsedItem()
        {
            for (int i = 0; i < TankNetDataHolder.sItems.Count; i++)
            {
                uint itemId = TankNetDataHolder.sItems[i].StdItemId;
                if (!s_UsedList.Contains(itemId))
                {
                    // The id is recorded before the use-item check. An item that is already in a
                    // slot is therefore skipped now, and it is not checked again in later calls of
                    // the same run.
                    s_UsedList.Add(itemId);

                    int usednum = 0;
                    if (TankNetDataHolder.sUseItems != null)
                    {
                        usednum = TankNetDataHolder.sUseItems.Count;
                    }

                    bool find = false;
                    // There is no break, so the loop scans all use items. The result is the same
                    // whether one or several match.
                    for (int m = 0; m < usednum; m++)
                    {
                        if (TankNetDataHolder.sUseItems[m].StdItemId == itemId)
                        {
                            find = true;
                        }
                    }

                    if (find)
                    {
                        continue;
                    }

                    return itemId;

                }
            }

            return 0;
        }

        public static void AutoBuy()
        {
            if (!PackageBuyPanel.s_autoBuy)
            {
                return;
            }

            // Nothing can be moved without items in TankNetDataHolder.sItems. AutoBuy also does
            // nothing unless PackageBuyPanel.s_autoBuy is set.
            if (TankNetDataHolder.sItems == null || TankNetDataHolder.sItems.Count == 0)
            {
                return;
            }

            // Clearing here lets each run choose items anew. Within one run the list stops two
            // slots from taking the same unsaved item.
            s_UsedList.Clear();

            // Four slots. The PlayerPrefs keys end in 1 to 4 because i + 1 is appended to
            // Key_Auto_BuyItem.
            for (int i = 0; i < 4; ++i)
            {

                // PlayerPrefs returns 0 for a missing key, and 0 means no remembered item, which
                // sends the slot to GetUnUsedItem.
                uint itemId = (uint)PlayerPrefs.GetInt(GlobalConfig.Key_Auto_BuyItem + (i + 1), 0);

                if (itemId == 0)
                {
                    itemId = DepotMessage.GetUnUsedItem();

                    if (itemId == 0)
                    {
                        continue;
                    }
                }

                PROTO_ITEM_PACK.TCltItemInfo pData = null;

                // Takes the first entry in TankNetDataHolder.sItems with that standard id. A
                // remembered id that is no longer held leaves pData null, and the slot is skipped.
                for (int j = 0; j < TankNetDataHolder.sItems.Count; j++)
                {
                    if (TankNetDataHolder.sItems[j].StdItemId == itemId)
                    {
                        pData = TankNetDataHolder.sItems[j];
                        break;
                    }
                }

                if (pData == null)
                {
                    continue;
                }

                int num = 0;
                if (TankNetDataHolder.sUseItems != null)
                {
                    num = TankNetDataHolder.sUseItems.Count;
                }

                int count = 0;
                PROTO_ITEM_PACK.TCltItemInfo useData = null;
                // There is no break here, so when several use items report Position i, the last
                // one wins.
                for (int j = 0; j < num; ++j)
                {
                    if (TankNetDataHolder.sUseItems[j].Position == i)
                    {
                        useData = TankNetDataHolder.sUseItems[j];
                    }
                }
                // Looked up by the standard id as a string key. Task items and ids missing from
                // the table give 0, so nothing is moved.
                int max = DepotMessage.GetMaxCarray(itemId + "");

                // The count to move is the carry maximum minus what the slot already holds. For
                // example, a maximum of 10 with 3 in the slot gives 7, and an empty slot gives the
                // full 10.
                if (useData != null)
                {
                    count = max - ((int)useData.Count);
                }
                else
                {
                    count = max;
                }
                if (count > 0)
                {
                    // Capped by what is held. For example, 7 wanted and 5 held sends 5.
                    if (count > pData.Count)
                    {
                        count = (int)pData.Count;
                    }
                    SendMoveMsg(pData.ItemID, (uint)i, (uint)count);
                    // Saving the id makes later runs refill the slot with the same item. Adding it
                    // to s_UsedList stops GetUnUsedItem from offering it to a later slot in this
                    // run.
                    PlayerPrefs.SetInt(GlobalConfig.Key_Auto_BuyItem + (i + 1), (int)itemId);
                    s_UsedList.Add(itemId);
                }
            }


        }
        /// <summary>
        /// Returns the carry limit from column 10 of the item row. It returns 0 for Task-type items
        /// (column 4) and when the row lookup gives null or an empty array.
        /// </summary>
        public static int GetMaxCarray(string resID)
        {
            string[] data;
            data = (string[])DataManager.s_ItemData[resID];
            if (data != null && data.Length > 0)
            {
                if (int.Parse(data[4]) == (int)ItemType.Task)
                {
                    return 0;
                }
                else
                    return int.Parse(data[10].Trim());
            }
            return 0;
        }
        //---------------------自动购买End------------------//
        // ----------------------------------------共通部分完成--------------------------------------------------

        public static void InitItemData(ItemData pData, ItemType type)
        {
            // Fills the display fields from the item table row keyed by resID as a string. Columns
            // used: 1 name, 2 and 3 detail texts, 4 type, 5 level, 8 icon, 10 carry limit and 12
            // sell price. Column 15 is read only for depot entries.
            string resID = pData.resID + "";

            bool isOk = false;

            string[] data;
            data = (string[])DataManager.s_ItemData[resID];
            if (data != null && data.Length > 0)
            {
                pData.name = data[1];
                pData.detail = data[2];
                pData.detail2 = data[3];
                // The icon is parsed and turned back into text, so "08" becomes "8". A non-numeric
                // icon cell throws FormatException.
                int icon = int.Parse(data[8]);
                pData.icon = string.Empty + icon;
                int type1 = int.Parse(data[4].Trim());
                int level = int.Parse(data[5].Trim());
                pData.type = type1;
                pData.maxCarryCount = int.Parse(data[10].Trim());
                pData.level = level;



                // The type argument must match the runtime class of pData, because the branches
                // below cast it. A mismatch throws InvalidCastException.
                if (type == ItemType.Use)
                {
                    try
                    {
                        // The catch turns any failure, such as a missing column 12 or a
                        // non-numeric cell, into a sell price of 100.
                        pData.sailPrice = uint.Parse(data[12].Trim());
                    }
                    catch (Exception)
                    {
                        pData.sailPrice = 100;
                    }
                }
                else if (type == ItemType.Package)
                {
                    PackageItemData pPData = (PackageItemData)(pData);
                    // The orderID puts the item type in the top digits. For example, type 2 and
                    // resID 1005 give 30,000,000, then 30,901,005 after the addition below.
                    pPData.orderID = (type1 + 1) * 10000000;
                    try
                    {
                        pPData.sailPrice = uint.Parse(data[12].Trim());
                    }
                    catch (Exception)
                    {
                        pPData.sailPrice = 100;
                    }
                    pPData.orderID += 900000 + int.Parse(resID);
                }
                else if (type == ItemType.Depot)
                {
                    DepotItemData depotData = (DepotItemData)pData;
                    depotData.orderID = (type1 + 1) * 10000000;
                    // Column 15 is read only when the row has more than 15 entries. Shorter rows
                    // give useFull false.
                    if (15 >= data.Length)
                    {
                        depotData.useFull = false;
                    }
                    else
                    {
                        string tempStr = data[15];
                        if (string.IsNullOrEmpty(tempStr))
                        {
                            depotData.useFull = false;
                        }
                        else
                        {
                            // Only the text "1" after trimming gives true. Anything else, such as
                            // "0" or "yes", gives false.
                            depotData.useFull = tempStr.Trim().Equals("1") ? true : false;
                        }
                    }

                    try
                    {
                        depotData.sailPrice = uint.Parse(data[12].Trim());
                    }
                    catch (Exception)
                    {
                        depotData.sailPrice = 100;
                    }
                    depotData.orderID += 900000 + int.Parse(resID);
                }
                else if (type == ItemType.Shop)
                {
                    ShopItemData sPData = (ShopItemData)(pData);
                    // Traced: type 0 and resID 500 give 10,000,500 here, then 10,991,000 after the
                    // addition below.
                    sPData.orderID = (type1 + 1) * 10000000 + int.Parse(resID);
                    try
                    {
                        sPData.sailPrice = uint.Parse(data[12].Trim());
                    }
                    catch (Exception)
                    {
                        sPData.sailPrice = 100;
                    }
                    sPData.orderID += 990000 + int.Parse(resID);
                }

                isOk = true;
            }
            // A missing row only logs an error. The entry keeps the values its caller set, with
            // its display fields left at their defaults.
            if (!isOk)
            {
                GameUtil.LogError("no Data " + resID + " in item xls", true);
            }
        }

        public static void UIDepotDataUpdata_Property()
        {
            // No payload. Only the ROOM_ROLE_PACKE_PROPERTY_EVENT command is broadcast.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_ROLE_PACKE_PROPERTY_EVENT;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void SendGameMessage(int msgId)
        {
            // Generic local broadcast for any ROOM_* command. mObj is left as the constructor sets
            // it.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = msgId;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void SendGameMessage(int msgId, object t_obj)
        {
            // The same broadcast with a payload. UIDepotDataVIP uses it to pass true with
            // PANEL_VIP_PANEL_INIT.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = msgId;
            TempMessage.mObj = t_obj;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }


        //领一项活动的奖励（TCM_ACTIVE_DRAW，60/4）
        public static void SendActivityDraw(uint id, uint type)
        {
            PROTO_TASK_INFO.TCM_ACTIVE_DRAW Data = new PROTO_TASK_INFO.TCM_ACTIVE_DRAW();
            Data.id = id;
            Data.type = type;
            // The command (msgId) comes first and the type second, the reverse of the order in
            // which most methods here set mType and mCmd.
            SendRoomMessage(4, 60, Data);
        }

        public static void SendRoomMessage(int msgId, int msgType, object t_obj)
        {
            // Generic request to the server path. msgType goes to mType and msgId goes to mCmd.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = msgType;
            TempMessage.mCmd = msgId;
            TempMessage.mObj = t_obj;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        /// <summary>
        /// 无按钮确认窗口
        /// </summary>
        public static void ShowErrorMessage(string msg)
        {
            // Looks the UI root up by name and does nothing when it is absent. An existing
            // ErrorPanel under "Camera" is reused, otherwise one is created from the ui/ErrorPanel
            // resource.
            GameObject tempUIRoot = GameObject.Find("UI Root (2D)");

            if (tempUIRoot != null)
            {
                Transform tempPanel = tempUIRoot.transform.FindChild("Camera").FindChild("ErrorPanel");
                if (null == tempPanel)
                {
                    GameObject prefabObj = ResourceManager.LoadResource<GameObject>("ui/ErrorPanel");
                    prefabObj = MonoBehaviour.Instantiate(prefabObj) as GameObject;
                    prefabObj.name = "ErrorPanel";
                    // The new panel is parented to the UI camera, with unit scale and z -400. Its
                    // name is set to "ErrorPanel" so the FindChild above finds it next time.
                    prefabObj.transform.parent = PlayerController.GetUICamera().camera.transform;
                    prefabObj.transform.localPosition = new Vector3(0, 160, -400);
                    prefabObj.transform.localScale = Vector3.one;
                    tempPanel = prefabObj.transform;
                }
                else
                {
                    // A reused panel keeps its x and y and only has its depth reset to -400.
                    tempPanel.localPosition = new Vector3(tempPanel.localPosition.x, tempPanel.localPosition.y, -400);
                }
                tempUIRoot = tempPanel.FindChild("Label").gameObject;

                UILabel tempLable = tempUIRoot.GetComponent<UILabel>();
                tempLable.text = msg;
                tempPanel.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// 显示涂装界面确认窗口
        /// </summary>
        public static void ShowSecondConfirm(string msg, int mId, int mType, object t_obj)
        {
            GameObject tempUIRoot = GameObject.Find("UI Root (2D)");
            if (tempUIRoot != null)
            {
                // Unlike ShowErrorMessage, this never creates the panel. "SecondConfirm" must
                // already exist under "Camera".
                Transform tempPanel = tempUIRoot.transform.FindChild("Camera").FindChild("SecondConfirm");
                tempPanel.localPosition = new Vector3(tempPanel.localPosition.x, tempPanel.localPosition.y, -300);
                tempUIRoot = tempPanel.FindChild("Detail").gameObject;
                UILabel tempLable = tempUIRoot.GetComponent<UILabel>();
                tempLable.text = msg;
                tempUIRoot = tempPanel.FindChild("ConfirmButton").gameObject;
                // The id, type and payload are stored on the confirm button's component, to be
                // used when the button is pressed.
                OnClickSecondConfirmConfirm tempButton = tempUIRoot.GetComponent<OnClickSecondConfirmConfirm>();
                tempButton.mid = mId;
                tempButton.mtype = mType;
                tempButton.mobj = t_obj;

                tempPanel.gameObject.SetActive(true);
            }
        }

        public static void ShowOilSecondConfirm(string panelName, string tMsg)
        {
            // Returns without showing anything when there is no UI camera.
            if (PlayerController.GetUICamera() == null)
            {
                return;
            }

            // Found by the given name. A newly created panel is given that same name so later
            // calls reuse it instead of creating another.
            Transform panel = PlayerController.GetUICamera().camera.transform.FindChild(panelName);
            if (panel == null)
            {
                GameObject prefabObj = ResourceManager.LoadResource<GameObject>("ui/SecondConfirm/OilSecondConfirmPanel");
                prefabObj = (GameObject)MonoBehaviour.Instantiate(prefabObj);
                prefabObj.name = panelName;
                prefabObj.transform.parent = PlayerController.GetUICamera().camera.transform;
                prefabObj.transform.localPosition = new Vector3(0, 0, -300);
                prefabObj.transform.localScale = Vector3.one;

                panel = prefabObj.transform;
            }
            // Activated before the label lookup. GetComponentInChildren without its
            // includeInactive argument skips inactive objects, so an inactive panel would return
            // no label.
            panel.gameObject.SetActive(true);

            UILabel label = panel.GetComponentInChildren<UILabel>();
            label.text = tMsg;



        }





        public static void SendZhaoMuMsg()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_ZHAOMU;
            // The type is the literal 40, not a MessageConst field. No payload is sent.
            TempMessage.mType = 40;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void UILeague_GET_RANKING_STAGE_INFO()
        {
            // League request with no payload. The methods that follow send one league query each
            // in the same way, differing only in command, and some add a small request object.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_GET_RANKING_STAGE_INFO;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void UILeague_GET_RANKING_STAGE_MY_INFO()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_GET_RANKING_STAGE_MY_INFO;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //联赛战队排行
        public static void UILeague_GET_RANKING_MEMBER_INFO_LW()
        {
            // No payload. Only the SEND_TO_SERVER_GET_RANKING_MEMBER_INFO_LW command is sent under
            // the league type.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_GET_RANKING_MEMBER_INFO_LW;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //联赛战队排行
        public static void UILeague_GET_RANKING_MEMBER_TOP()
        {
            // No payload. Only the SEND_TO_SERVER_GET_RANKING_MEMBER_TOP command is sent under the
            // league type.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_GET_RANKING_MEMBER_TOP;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void UILeague_GET_RANKING_MEMBER_GIFT()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_GET_RANKING_MEMBER_GIFT;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void UILeague_GET_RANKING_STAGE_LIST()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_GET_RANKING_STAGE_LIST_INFO;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void UILeague_GET_RANKING_FINISH_TIME()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_GET_RANKING_FINISH_TIME_INFO;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        public static void UILeague_GET_RANKING_FINISH_GIFT_BY_ID(uint m_Type)
        {
            MessageObject TempMessage = new MessageObject();
            // The argument is sent as the order field of the gift request.
            TCM_CORPS_GET_RANKING_GIFT_BY_ID m_Obj = new TCM_CORPS_GET_RANKING_GIFT_BY_ID();
            m_Obj.order = m_Type;

            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_RANKING_FINISH_GIFT_BY_ID;
            TempMessage.mObj = m_Obj;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //联赛战队排行礼包页面
        public static void UILeague_GET_RANKING_CORPS_GIFT_LIST()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_RANKING_CORPS_GIFT_LIST;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //联赛战队排行礼包页面由id获取礼包内容
        public static void UILeague_GET_RANKING_GIFT_BY_ID_BOTTOM(uint m_CurLevel)
        {
            MessageObject TempMessage = new MessageObject();
            // The current level is sent as the order field under the RANKING_GIFT_BY_ID command.
            TCM_CORPS_GET_RANKING_GIFT_BY_ID_BOTTOM m_Obj = new TCM_CORPS_GET_RANKING_GIFT_BY_ID_BOTTOM();
            m_Obj.order = m_CurLevel;

            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_RANKING_GIFT_BY_ID;
            TempMessage.mObj = m_Obj;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //联赛战队排行礼包页面领取礼包
        public static void UILeague_GET_RANKING_GIFT_CAN_GET()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_RANKING_GIFT_CAN_GET;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //查看玩家信息
        public static void UILeague_RoleInfoPanel(string mID)
        {
            // Goes through SendRoomMessage with the friend info type, so the request takes the
            // same server path as the other league requests.
            TCM_FRIEND_DETAIL m_FriendDetailData = new TCM_FRIEND_DETAIL();
            m_FriendDetailData.szID = mID;

            SendRoomMessage(MessageConst.SEND_TO_SERVER_ROLE_INFO_DETAIL, MessageConst.SEND_ROOM_FRIEND_INFO, m_FriendDetailData);
        }

        //联赛战队排行礼包页面缩放面板
        public static void UI_League_Ranking_Member_GiftDisplay(int m_type)
        {
            // The type goes out as a boxed int under ROOM_LEAGUE_RANKING_MEMBER_GIFT_DISPLAY.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEAGUE_RANKING_MEMBER_GIFT_DISPLAY;
            TempMessage.mObj = m_type;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //联赛战队排行一级礼包情况
        public static void UI_League_Ranking_Member_OneGiftDisplay()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEAGUE_RANKING_MEMBER_ONEGIFT_DISPLAY;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //查看战队礼包排名内容
        public static void UI_League_Ranking_GiftInfoDisplay(string m_ID)
        {
            // The id is forwarded as a string for the gift info display.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEAGUE_RANKING_GIFT_INFO_DISPLAY;
            TempMessage.mObj = m_ID;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //联赛战队礼包关闭
        public static void UI_League_Ranking_GiftPanelClose()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEAGUE_RANKING_GIFT_CLOSE;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        public static void UI_League_Ranking_Member_ButtonDisplay(string mButton)
        {
            // The button name is forwarded as a string under ROOM_LEAGUE_MEMBER_BUTTON_DISPLAY.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEAGUE_MEMBER_BUTTON_DISPLAY;
            TempMessage.mObj = mButton;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }


        //更新个人积分
        public static void UI_League_Update_sScore(int m_Score)
        {
            // The score goes out as a boxed int under ROOM_DATA_SCORE.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_DATA_SCORE;
            TempMessage.mObj = m_Score;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //节日礼包回复按钮显示
        public static void UI_Depot_FestivalObj()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_FESTIVAL_BUTTON_DISPLAY;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //获取战队成长值排行信息
        public static void UI_League_Ranking_TeamRanking20()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_TEAM_RANKING_INFO;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //战队规模排行
        public static void UI_League_Ranking_MyTeamRanking()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_MY_TEAM_RANKING_INFO;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //获取战队成长值排行列表
        public static void UI_League_Ranking_TeamRanking_LW()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_TEAM_RANKING_INFO_LW;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //获取战队规模排行列表
        public static void UI_League_Ranking_TeamRanking_TOP()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_TEAM_RANKING_INFO_TOP;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //通过战队id获取排行信息
        public static void UI_League_Ranking_TeamRanking_BY_ID(string m_ID)
        {
            // The team id is wrapped in TCM_CORPS_GET_INFO_BY_ID. Setting mObj before mCmd makes
            // no difference, because nothing is sent until the last line.
            TCM_CORPS_GET_INFO_BY_ID m_Obj = new TCM_CORPS_GET_INFO_BY_ID();
            m_Obj.id = m_ID;

            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mObj = m_Obj;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_TEAM_RANKING_INFO_BY_ID;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //领取战队成长排名奖励列表
        public static void UI_League_Ranking_TeamRanking_Gift()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_TEAM_RANKING_GIFT_INFO;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //查看成长排行相应名次奖励列表
        public static void UI_League_Ranking_TeamRanking_BY_ORDER(uint m_Rank)
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            // The rank is wrapped in TCM_CORPS_GET_RANKING_GIFT_BY_ORDER before sending.
            TCM_CORPS_GET_RANKING_GIFT_BY_ORDER m_Obj = new TCM_CORPS_GET_RANKING_GIFT_BY_ORDER();
            m_Obj.rank = m_Rank;
            TempMessage.mObj = m_Obj;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_TEAM_RANKING_INFO_BY_ORDER;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //申请战队清单
        public static void UI_League_Ranking_TOP20()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.SEND_ROOM_LEAGUE_INFO;
            TempMessage.mCmd = MessageConst.SEND_TO_SERVER_TEAM_RANKING_RECOVER_SELF;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, TempMessage);
        }

        //战队排行start
        public static void UI_League_Ranking_TeamRanking_StartDisplay()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEAGUE_RANKING_START;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //添加战队标志位NoTeamRank
        public static void UI_League_Ranking_NoTeamRank()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEAGUE_RANKING_NOTEAMRANK;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //创建战队没有排行
        public static void UI_League_Ranking_CreateTeamButNoRanking()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEAGUE_RANKING_CREATETEAMBUTNORANKING;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //关闭战队排行面板，两个
        //0--关闭战队成长值排行面板
        //1--关闭战队
        public static void UI_League_Ranking_CloseRankTable(int mType)
        {
            // mType goes out as a boxed int. Listeners branch on 0 or 1 as described above.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEAGUE_RANKING_CLOSE;
            TempMessage.mObj = mType;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //显示五个主面板
        public static void UI_League_Ranking_TeamRanking_PanelDisplay(string m_Panel)
        {
            // The panel name is forwarded as a string under ROOM_LEAGUE_RANKING_PANEL.
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEAGUE_RANKING_PANEL;
            TempMessage.mObj = m_Panel;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        //每日报道加入联赛战队返回按钮回调
        public static void UI_League_Ranking_EveryDay_OpenLeaguePanel()
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEAGUE_RANKING_EVERYDAY_OPENLEAGUEPANEL;
            TempMessage.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }


        //通过战队id获取排行信息，查看玩家信息
        public static void UI_League_Ranking_SeePlayerInfoPanel(string m_ID)
        {
            MessageObject TempMessage = new MessageObject();
            TempMessage.mType = MessageConst.GAME_DATA_UPDATE;
            TempMessage.mCmd = MessageConst.ROOM_LEAGUE_RANKING_SEE_PLAYERINFO;
            TempMessage.mObj = m_ID;
            GameManager.SendMessage(SendType.Send_Game, TempMessage);
        }

        /// <summary>
        /// 通知服务器已经分享过了
        /// </summary>
        public static void ShareTaskPlus()
        {
            // No payload. Only the share command is sent under the everyday type.
            MessageObject tempMsg;
            tempMsg = new MessageObject();
            tempMsg.mType = MessageConst.SEND_ROOM_EVERYDAY;
            tempMsg.mCmd = MessageConst.SEND_TO_SERVER_EVERYDAY_SHARE;//分享成功
            GameManager.SendMessage(SendType.Send_Depot, tempMsg);
        }

        public static void SendUCChannel()
        {
            // Sends only while TankNetDataHolder.sUCActivyChannel is null or empty. It sends
            // command 0 under the UC channel type with no payload.
            if (string.IsNullOrEmpty(TankNetDataHolder.sUCActivyChannel))
            {
                SendRoomMessage(0, MessageConst.SEND_ROOM_CHANNEL_UC, null);
            }
        }

        /// <summary>
        /// Returns the Count of the first entry in TankNetDataHolder.sItems with that standard id,
        /// or 0 when none matches. The id is compared after casting the stored uint to int.
        /// </summary>
        public static uint GetPacketCurItem(int mCurItemID)
        {
            for (int i = 0; i < TankNetDataHolder.sItems.Count; i++)
            {
                if ((int)TankNetDataHolder.sItems[i].StdItemId == mCurItemID)
                {
                    return TankNetDataHolder.sItems[i].Count;
                }
            }
            return 0;
        }
    }
}
