/*
 * Drives a Unity league screen that redraws its widgets from server replies. Start registers the
 * object as a UI observer and caches child transforms. OnEnable sends four requests, and UpdateUI
 * stores each reply in a field and redraws the matching widgets; some redraws send further
 * requests, such as gift lookups whose replies GiftIDDisplay places in reward slots. A server
 * stage s (1..18) becomes a count 19 - s, and GetCurStageAndStep splits a count into a group index
 * and a level 1..3; these drive the cup icons, labels, history list and gift matching. Two
 * recurring tests decide what is shown: battles played against the configured limit, and whether
 * the player has a stage.
 */
using UnityEngine;
using System;

namespace TankUnity
{
    /// <summary>
    /// Attached to the league root; its parent must hold ButtonObject, AwardPanel,
    /// SeePlayerInfoPanel and the three sibling panels named in ButtonName, because Start and
    /// several handlers look them up there by fixed paths.
    /// </summary>
    public class MyLeagueUIPanel : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Sprite names indexed by the group index from GetCurStageAndStep (type 0); indices 0 to 5
        /// line up with the labels JiangBeiType returns, so one index picks both the icon and its
        /// text.
        /// </summary>
        private string[] JiangBeiIcon = new string[] { "TongBei", "YinBei", "JinBei", "TongBei1", "YinBei1" , "JinBei1" };
        /// <summary>
        /// Maps a group index to its localized label: 0 to 5 each have their own label and every
        /// other value falls back to the label of 0. Example: GetCurStageAndStep(19, 0) gives 6,
        /// which lands in the fallback.
        /// </summary>
        public string JiangBeiType(uint Index)
        {
            if (Index == 0)
            {
                return Str.L("铜杯");
            }
            else if (Index == 1)
            {
                return Str.L("银杯");
            }
            else if (Index == 2)
            {
                return Str.L("金杯");
            }
            else if (Index == 3)
            {
                return Str.L("精英杯");
            }
            else if (Index == 4)
            {
                return Str.L("大师杯");
            }
            else if (Index == 5)
            {
                return Str.L("战神杯");
            }
            else
            {
                return Str.L("铜杯");
            }
        }

        /// <summary>
        /// Filled by SUMMONER_CORPS_RANKING_INFO. MyLeagueDisplay and OpenNoMyLeaguePanel read it,
        /// so that reply must be stored before RANKING_MEMBER_INFO_LW triggers drawing.
        /// </summary>
        private PROTO_CORPS_LEAGUE.TSM_CORPS_MEMBER_RANKING_INFO m_MembeRankingInfo = null;                                 //个人信息 包括积分 段位
        /// <summary>
        /// Separate copy filled by SUMMONER_CORPS_RANKING_UPDATE and drawn only into the my-ranking
        /// grid, so the main ranking data in m_MembeRankingInfo is left as it was.
        /// </summary>
        private PROTO_CORPS_LEAGUE.TSM_CORPS_MEMBER_RANKING_INFO m_MembeMyRankingInfo = null; 
        private PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_MEMBER_TOP m_RankingMemberTop = null;                                  //玩家前三名
        private PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_TOP m_RankingTop = null;                                                //团长前三名
        /// <summary>
        /// Kept after each RANKING_FINISH_TIME reply so that RankingFinishTime can later also write
        /// it into the WuZiGe panel; until a reply arrives, the time labels keep their prefab text.
        /// </summary>
        private PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_FINISH_TIME m_RankingFinishTime = null;                                //获取剩余时间
        private PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_STAGE_LIST m_RankingStageList = null;
        /// <summary>
        /// Last RANKING_GIFT_BY_ID reply; GiftIDDisplay copies it into m_GiftIDCur or m_GiftIDNext,
        /// depending on which stage its order matches.
        /// </summary>
        private PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT_BY_ID m_GiftID = null;
        /// <summary>
        /// Static, so these two are shared by every instance of the panel and keep their values
        /// after it is destroyed. The award popup and detail handlers read them and do nothing
        /// while they are null.
        /// </summary>
        private static PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT_BY_ID m_GiftIDNext = null;
        private static PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT_BY_ID m_GiftIDCur = null;
        /// <summary>
        /// Last-week result; its gift_state becomes m_league_gift, and its stage and rank feed the
        /// receive-awards panel when gift_state is 1.
        /// </summary>
        private PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_MEMBER_INFO_LW m_RankingMemberInfoLw = null;
        private PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_MEMBER_GIFT m_RankingMemberGift = null;
        /// <summary>
        /// Transforms cached by Start from the child hierarchy. Handlers use them without null
        /// checks, so Start must have run before any observer message is handled.
        /// </summary>
        private Transform WoDeJiFenPanelObject = null;
        private Transform LianSaiObject = null;
        private Transform JiFenObject = null;
        private Transform DangQianJiangLi = null;
        private Transform WoDeJiFenPanelTime = null;
        private Transform XiaYiJiLianSaiObject = null;
        private Transform XiaYiJiangLiObject = null;
        private Transform WuZiGePanelObject = null;
        private Transform NumberObject = null;
        private Transform WuZiGePanelTime = null;
        private Transform ZiGeTiaoJian = null;
        private Transform ReceiveAwardsObject = null;
        private Transform ReceiveAwardsPaiMing = null;
        private Transform ReceiveAwardsStep = null;
        private Transform AwardPropsJiangLiObject = null;
        private Transform UIRankingGrilObject = null;
        private Transform UIMyRankingGrilObject = null;
        private Transform MyLeagueInfoPanelObject = null;
        private Transform RoleInfoPanelObject = null;
        private Transform AwardPanelObject = null;
        private Transform DetailPanelObject = null;
        private Transform MyLeaguePanelObject = null;
        private Transform NoMyLeaguePanelObject = null;
        private Transform RealPanelButtonObject = null;
        private Transform HengXianObject = null;
        private Transform RankingTableObject = null;
        private Transform WoDePaiHangBtnObject = null;
        private Transform ShuaXinLabelObject = null;
        private Transform MyLeagueReturnBtnObject = null;
        private Transform RankingPanelObject = null;
        private Transform RealPanelObject = null;
        /// <summary>
        /// The three sibling panels found under the parent by the names ButtonName[1], [0] and [2];
        /// OpenRealPanelChildObject compares their names with the requested selection.
        /// </summary>
        private GameObject m_MyLeagueObject = null;
        private GameObject m_LeagueTeamObject = null;
        private GameObject m_SeniorPlayersPanelObject = null;
        /// <summary>
        /// Battles played as reported by the server (league_count); it is compared with
        /// m_league_state_count throughout to decide whether the player qualifies.
        /// </summary>
        public uint m_league_state = 0;
        /// <summary>
        /// Minimum tank level from the ranking-info reply, shown in the qualification texts.
        /// </summary>
        public uint m_league_tankLevel = 0;
        /// <summary>
        /// Battle limit copied from TeamPanelTotalController.sConfig.limit_count by CheckTeamInfo.
        /// It stays 0 until a config exists, and since a uint is never below 0, every player counts
        /// as qualified until then.
        /// </summary>
        public uint m_league_state_count = 0;
        /// <summary>
        /// Holds the local player's SummonerID (set in CheckTeamInfo); each ranking row id is
        /// compared with it to highlight the player's own row.
        /// </summary>
        public string m_CurLeague_State = null;
        /// <summary>
        /// gift_state from the last-week reply; the value 1 makes the main view show the
        /// receive-awards panel instead of the score panel.
        /// </summary>
        private uint m_league_gift = 0;
        /// <summary>
        /// Four parallel arrays: entry i of ButtonDown, ButtonUp and ButtonDisable is the pressed,
        /// normal and disabled sprite of tab ButtonName[i], so all four must keep the same order
        /// and length.
        /// </summary>
        private string[] ButtonName = new string[] { "LeagueTeam", "MyLeague", "SeniorPlayersPanel", "MyLeagueInfoPanel" };
        private string[] ButtonDown = new string[] { "DingJiZhanDui_Down", "WoDeLianSai_Down", "DingJiWanJia_Down", "ZongLan_Down" };
        private string[] ButtonUp = new string[] { "DingJiZhanDui", "WoDeLianSai", "DingJiWanJia", "ZongLan" };
        private string[] ButtonDisable = new string[] { "DingJiZhanDui_Black", "WoDeLianSai_Black", "DingJiWanJia_Black", "ZongLan_Black" };
        /// <summary>
        /// Written by XiaYiJiIconDisplay with the level (m_CurStage) and group index (m_CurStep) of
        /// the next count; MembeRankingInfoDisplay declares a local m_CurStep that hides this
        /// field.
        /// </summary>
        private uint m_CurStage = 0;
        private uint m_CurStep = 0;
        /// <summary>
        /// Current count (19 minus the server stage, or 0 when the stage is 0) and the next count,
        /// which is always one higher; e.g. stage 16 gives 3 and 4.
        /// </summary>
        private uint m_CurStageCount = 0;
        private uint m_NextStageCount = 0;
        private uint m_LastWeekStageCount = 0;

        /// <summary>
        /// Count passed to the bottom-gift request while the player does not qualify yet.
        /// </summary>
        private uint m_DefaultStageCount = 18;
        private uint m_DefaultLeagueEnableCount = 100;

        /// <summary>
        /// 默认是1 有进级 == 0 没有进级
        /// </summary>
        private uint m_CurStageJinJi = 1;
        /// <summary>
        /// Clears the server-derived values, because OnEnable compares m_league_state with
        /// m_league_state_count before any reply has arrived.
        /// </summary>
        void Awake()
        {
            m_league_state = 0;
            m_league_gift = 0;
            m_league_tankLevel = 0;
        }

        /// <summary>
        /// Runs after the first OnEnable. The FindChild paths are fixed, so renaming a child in the
        /// prefab leaves the matching field null and the first handler that uses it throws.
        /// CheckTeamInfo runs here once and then again from Update.
        /// </summary>
        void Start()
        {
            //注册更新UI监听
            GameManager.RegisterUIUpdateObserver(this);
            MyLeaguePanelObject = transform.FindChild("MyLeaguePanel");
            WoDeJiFenPanelObject = MyLeaguePanelObject.FindChild("WoDeJiFenPanel");
            LianSaiObject = WoDeJiFenPanelObject.FindChild("LianSai");
            JiFenObject = WoDeJiFenPanelObject.FindChild("JiFen");
            DangQianJiangLi = WoDeJiFenPanelObject.FindChild("DangQianJiangLiBtn");
            XiaYiJiLianSaiObject = MyLeaguePanelObject.FindChild("XiaYiJiLianSaiPanel");
            XiaYiJiangLiObject = XiaYiJiLianSaiObject.FindChild("XiaYiJi/DaoJu");
            ReceiveAwardsObject = MyLeaguePanelObject.FindChild("ReceiveAwardsPanel"); 
            AwardPropsJiangLiObject = ReceiveAwardsObject.FindChild("AwardPropsBtn");
            ReceiveAwardsPaiMing = ReceiveAwardsObject.FindChild("JiangLiLianSaiPaiMingLabel");
            ReceiveAwardsStep = ReceiveAwardsObject.FindChild("JiangLiLianSaiDengJiLabel");
            WuZiGePanelObject = MyLeaguePanelObject.FindChild("WuZiGePanel");
            NumberObject = WuZiGePanelObject.FindChild("Number");
            WuZiGePanelTime = WuZiGePanelObject.FindChild("Time");
            ZiGeTiaoJian = WuZiGePanelObject.FindChild("Content");
            UIRankingGrilObject = MyLeaguePanelObject.FindChild("RankingPanel/UIGril");
            UIMyRankingGrilObject = MyLeaguePanelObject.FindChild("MyRankingPanel/UIGril");
            WoDeJiFenPanelTime = WoDeJiFenPanelObject.FindChild("ShiJian/Label");
            RoleInfoPanelObject = MyLeaguePanelObject.FindChild("RoleInfoPanel");
            // AwardPanel is a sibling under the parent, while DetailPanel and MyLeagueInfoPanel
            // are direct children of this object.
            AwardPanelObject = this.transform.parent.FindChild("AwardPanel");
            DetailPanelObject = this.transform.FindChild("DetailPanel");
            MyLeagueInfoPanelObject = this.transform.FindChild("MyLeagueInfoPanel");
            NoMyLeaguePanelObject = MyLeaguePanelObject.FindChild("NoMyLeaguePanel");
            HengXianObject = MyLeaguePanelObject.FindChild("HengXian");
            RankingTableObject = MyLeaguePanelObject.FindChild("RankingTable");
            ShuaXinLabelObject = MyLeaguePanelObject.FindChild("ShuaXinLabel");
            RankingPanelObject = MyLeaguePanelObject.FindChild("RankingPanel");
            WoDePaiHangBtnObject = MyLeaguePanelObject.FindChild("WoDePaiHangBtn");
            MyLeagueReturnBtnObject = MyLeaguePanelObject.FindChild("MyLeagueReturnBtn");
            RealPanelButtonObject = this.transform.parent.FindChild("ButtonObject");
            RealPanelObject = this.transform.parent;
            m_MyLeagueObject = RealPanelObject.FindChild(ButtonName[1]).gameObject;
            m_LeagueTeamObject = RealPanelObject.FindChild(ButtonName[0]).gameObject;
            m_SeniorPlayersPanelObject = RealPanelObject.FindChild(ButtonName[2]).gameObject;
            CheckTeamInfo();
            DefaultDisplayButtom();
        }

        /// <summary>
        /// On the first activation Unity calls OnEnable before Start, so this method finds children
        /// directly instead of using the cached fields, and it fetches DetailPanelObject when that
        /// is still null.
        /// </summary>
        void OnEnable()
        {
            // Uses whatever limit is already known; before the first CheckTeamInfo the limit is 0
            // and the second text is chosen. m_league_tankLevelDisplay overwrites this label when
            // RANKING_TOP arrives.
            if (m_league_state < m_league_state_count)
            {
                transform.FindChild("MyLeagueInfoPanel/DengJiTable/Label").GetComponent<UILabel>().text = Str.L("加入") + m_league_state_count + Str.L("场战斗获得参赛资格!");
            }
            else
            {
                transform.FindChild("MyLeagueInfoPanel/DengJiTable/Label").GetComponent<UILabel>().text = Str.L("我的联赛");
            }

            // Replies come back through UpdateUI; the ranking and gift views are drawn only when
            // those replies arrive, not here.
            DepotMessage.UILeague_GET_RANKING_STAGE_INFO();
            DepotMessage.UILeague_GET_RANKING_MEMBER_TOP();
            DepotMessage.UI_League_Ranking_TeamRanking_TOP();
            DepotMessage.UILeague_GET_RANKING_STAGE_LIST();

            if (!DetailPanelObject)
            {
                DetailPanelObject = transform.FindChild("DetailPanel");
            }
            DetailPanelObject.gameObject.SetActive(false);
            if (gameObject.activeSelf)
            {
                JoyStickRefreshFocus();
            }
        }
        /// <summary>
        /// Highlights the tab of whichever panel is active, checking the info panel first; if
        /// neither panel is active, no tab changes.
        /// </summary>
        private void DefaultDisplayButtom()
        {
            if (MyLeagueInfoPanelObject != null && MyLeaguePanelObject != null)
            {
                if (MyLeagueInfoPanelObject.gameObject.activeSelf)
                {
                    ButtonDisplay(ButtonName[3]);
                }
                else if (MyLeaguePanelObject.gameObject.activeSelf)
                {
                    ButtonDisplay(ButtonName[1]);
                }
            }
        }
        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }
        /// <summary>
        /// Re-reads config and player every 30 frames (whenever frameCount is divisible by 30), so
        /// a config that appears later updates the battle limit without any message.
        /// </summary>
        void Update()
        {
            if (Time.frameCount % 30 == 0)
            {
                CheckTeamInfo();
            }
        }
        /// <summary>
        /// Builds the two requirement texts with NGUI color markup, where [8FBE72] starts a colored
        /// run and [-] ends it. It runs on RANKING_TOP with the tank level and limit stored so far,
        /// and both show 0 until those values are set.
        /// </summary>
        private void m_league_tankLevelDisplay()
        {
            UILabel LabelObject = MyLeagueInfoPanelObject.FindChild("DengJiTable/Label").GetComponent<UILabel>();
            if (LabelObject)
            {
                LabelObject.text = Str.L("使用") + "[8FBE72]" + m_league_tankLevel + "[-]" + Str.L("级或以上坦克，")
                    + Str.L("加入") + "[8FBE72]" + m_league_state_count + "[-]" + Str.L("场战斗获得参赛资格！");
            }
            else
            {
                GameUtil.LogError(" 联赛  MyLeagueInfoPanel界面 坦克等级 丢失！！", true);
            }

            UILabel LabelObject1 = MyLeaguePanelObject.FindChild("ShuaXinLabel").GetComponent<UILabel>();
            if (LabelObject1)
            {
                LabelObject1.text = Str.L("只有使用") + "[8FBE72]" + m_league_tankLevel + "[-]" + Str.L("级或以上坦克参加战斗")
                    + "\n" + Str.L("才能计算争霸赛积分。");
            }
            else
            {
                GameUtil.LogError(" 联赛  MyLeaguePanel 界面 坦克等级 ShuaXinLabel 丢失！！", true);
            }
        }
        /// <summary>
        /// Dispatches on mCmd and casts mObj to the type each command carries, so a payload of
        /// another type throws InvalidCastException. Order matters: ranking info only stores data,
        /// and the main view is drawn when the last-week reply arrives, reading both replies.
        /// </summary>
        public void UpdateUI(MessageObject Msg)
        {
            /// <summary>
            /// 联赛核心代码
            /// </summary>
            if (Msg.mType == (int)ObserverConst.UPDATE_UI_OBSERVER)
            {
                if (Msg.mCmd == (int)HideConst.SUMMONER_CORPS_RANKING_INFO)
                {
                    // Only stores state; e.g. stage 16 sets m_CurStageCount to 3 and
                    // m_NextStageCount to 4. No widget is redrawn here.
                    m_MembeRankingInfo = (PROTO_CORPS_LEAGUE.TSM_CORPS_MEMBER_RANKING_INFO)Msg.mObj;
                    m_CurStageCount = CountCurStage(m_MembeRankingInfo.stage);
                    m_NextStageCount = m_CurStageCount + 1;
                    m_league_state = (uint)m_MembeRankingInfo.league_count;
                    m_league_tankLevel = (uint)m_MembeRankingInfo.tank_level;
                }
                else if (Msg.mCmd == (int)HideConst.SUMMONER_CORPS_RANKING_UPDATE)
                {
                    // Drawn only when MyRankingInfoButtonDisplay allows it; otherwise that method
                    // shows the error panel and the reply is kept but not shown. Rows here are
                    // spaced 39 units apart.
                    m_MembeMyRankingInfo = (PROTO_CORPS_LEAGUE.TSM_CORPS_MEMBER_RANKING_INFO)Msg.mObj;
                    if (MyRankingInfoButtonDisplay())
                    {
                        MembeRankingInfoDisplay(UIMyRankingGrilObject, 39, m_MembeMyRankingInfo);
                    }
                }
                else if (Msg.mCmd == (int)HideConst.RANKING_MEMBER_INFO_LW)
                {
                    // m_league_gift is set before MyLeagueDisplay because the drawing branches on
                    // it and reads m_RankingMemberInfoLw.stage when it is 1.
                    m_RankingMemberInfoLw = (PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_MEMBER_INFO_LW)Msg.mObj;
                    m_league_gift = m_RankingMemberInfoLw.gift_state;
                    MyLeagueDisplay();
                }
                else if (Msg.mCmd == (int)HideConst.RANKING_MEMBER_TOP)
                {
                    m_RankingMemberTop = (PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_MEMBER_TOP)Msg.mObj;
                    m_RankingMemberTopDisplay();
                }
                else if (Msg.mCmd == (int)HideConst.RANKING_TOP)
                {
                    m_RankingTop = (PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_TOP)Msg.mObj;
                    m_RankingTeamTopDisplay();
                    m_league_tankLevelDisplay();
                }
                else if (Msg.mCmd == (int)HideConst.SUMMONER_CORPS_RANKING_MEMBER_GIFT)
                {
                    m_RankingMemberGift = (PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_MEMBER_GIFT)Msg.mObj;
                    /// <summary>
                    /// 领奖回馈消息
                    /// </summary>
                    if (m_RankingMemberGift.state == 1)
                    {
                        ReceiveAwardsObject.gameObject.SetActive(false);
                        WoDeJiFenPanelObject.gameObject.SetActive(true);
                        DepotMessage.UILeague_GET_RANKING_FINISH_TIME();
                        DepotMessage.UILeague_GET_RANKING_STAGE_INFO();
                        DepotMessage.UILeague_GET_RANKING_MEMBER_INFO_LW();
                    }
                }
                else if (Msg.mCmd == (int)HideConst.RANKING_STAGE_LIST)
                {
                    m_RankingStageList = (PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_STAGE_LIST)Msg.mObj;
                    RankingStageListDisplay();
                }
                else if (Msg.mCmd == (int)HideConst.RANKING_FINISH_TIME)
                {
                    m_RankingFinishTime = (PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_FINISH_TIME)Msg.mObj;
                    RankingFinishTime(WoDeJiFenPanelTime);
                }
                else if (Msg.mCmd == (int)HideConst.RANKING_GIFT_BY_ID)
                {
                    m_GiftID = (PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT_BY_ID)Msg.mObj;
                    GiftIDDisplay();
                }
                else if (Msg.mCmd == (int)HideConst.SUMMONER_GET_INFO_DETAIL)
                {
                    // Player details are shown only while MyLeaguePanel is active; replies that
                    // arrive while another tab is open are dropped.
                    if (transform.FindChild("MyLeaguePanel").gameObject.activeSelf)
                    {
                        RoleInfoPanelObject.gameObject.SetActive(true);
                        OnSocialRoleInfoDetail SocialRoleInfoDetailObj = RoleInfoPanelObject.GetComponent<OnSocialRoleInfoDetail>();
                        SocialRoleInfoDetailObj.InitRoleInfo((PROTO_FRIEND.TSM_FRIEND_DETAIL)Msg.mObj);
                    }
                }
                else if (Msg.mCmd == (int)HideConst.RANKING_SUMMONER_GIFT)
                {
                    // mObj carries 0 for the next-stage gift or 1 for the current one; see
                    // UILeagueRankingMemberGiftDisplay.
                    UILeagueRankingMemberGiftDisplay((int)Msg.mObj);
                }
                else if (Msg.mCmd == (int)HideConst.RANKING_GIFT_ONLY_ONE)
                {
                    UILeagueRankingOneGiftDisplay();
                }
                else if (Msg.mCmd == (int)HideConst.RANKING_GIFT_LIST)
                {
                    UILeagueRankingListGiftDisplay((string)Msg.mObj);
                }
                else if (Msg.mCmd == (int)HideConst.RANKING_DETAIL_PANEL)
                {
                    // Hides the detail panel; null data is accepted because DetailPanelDisplay
                    // reads it only when enabling.
                    DetailPanelDisplay(null, false);
                }
                else if (Msg.mCmd == (int)HideConst.RANKING_BUTTON_DISPLAY)
                {
                    ButtonDisplay((string)Msg.mObj);
                }
                else if (Msg.mCmd == (int)HideConst.RANKING_OPEN_MYLEAGUEPANEL)
                {
                    OpenRealPanelChildObject((string)Msg.mObj);
                }
                    //自己点击
                else if (Msg.mCmd == (int)HideConst.RANKING_OPEN_SEE_PLAYER_INFO)
                {
                    SeePlayerInfoPanelDisplay((string)Msg.mObj);
                }
            }
        }

        /// <summary>
        /// 查看其他玩家信息
        /// </summary>
        /// <param name="m_ID"></param>
        private void SeePlayerInfoPanelDisplay(string m_ID)
        {
            // Ignores the local player's own ID. The panel's world position is read, its y is
            // replaced by this object's world y plus 10 and its z by -5, and the result is written
            // as a local position.
            if (!TankNetDataHolder.sPlayer.SummonerID.Equals(m_ID))
            {
                Transform SeePlayerInfoPanel = this.transform.parent.FindChild("SeePlayerInfoPanel");
                Vector3 temPos = SeePlayerInfoPanel.position;
                temPos.y = this.transform.position.y + 10f;
                temPos.z = -5f;
                SeePlayerInfoPanel.localPosition = temPos;
                SeePlayerInfoPanel.gameObject.SetActive(true);
            }
        }
        //进入战队界面 战队无联赛是 战队界面
        private void ZongLanWuZiGeDisplay()
        {
            // Leaves only the overview tab (ButtonName[3]) and the league tab (ButtonName[1])
            // clickable; the other two get their disabled sprite and lose their collider.
            ButtonDisableDisplay(ButtonName[3], ButtonName[1]);
        }
        //有无联赛
        private void OpenNoMyLeaguePanel(bool m_Open, uint mLeagueState)
        {
            // Called with true when the ranking reply has no players: it fills the requirement
            // texts and hides the ranking widgets. With false, the table is shown. A player below
            // the limit sees WuZiGe instead of the ranking, unless m_league_gift is 1, which
            // leaves WuZiGe as it was. A qualified player sees the ranking and WuZiGe is hidden.
            if (!m_Open)
            {
                NoMyLeaguePanelObject.gameObject.SetActive(m_Open);
                HengXianObject.gameObject.SetActive(!m_Open);
                RankingTableObject.gameObject.SetActive(!m_Open);
                ShuaXinLabelObject.gameObject.SetActive(!m_Open);
                if (mLeagueState < m_league_state_count)
                {
                    RankingPanelObject.gameObject.SetActive(m_Open);
                    if (m_league_gift != 1)
                    {
                        WuZiGePanelObject.gameObject.SetActive(!m_Open);
                    }
                }
                else
                {
                    RankingPanelObject.gameObject.SetActive(!m_Open);
                    WuZiGePanelObject.gameObject.SetActive(m_Open);
                }
                WoDePaiHangBtnObject.gameObject.SetActive(!m_Open);
            }
            else
            {
                // Reads the player count from the m_MembeRankingInfo field, so the ranking-info
                // reply must already be stored when this branch runs.
                NoMyLeaguePanelObject.FindChild("Contents1").GetComponent<UILabel>().text = "1." + Str.L("使用") + m_league_tankLevel + Str.L("级或以上坦克.") + Str.L("参战") + m_league_state_count + Str.L("场战斗.");
                NoMyLeaguePanelObject.FindChild("Contents2").GetComponent<UILabel>().text = "2." + Str.L("服务器当前累计参赛人数满") + DepotMessage.LeagueNumberLimit + Str.L("人将开启联赛.");
                NoMyLeaguePanelObject.FindChild("CurRenShu").GetComponent<UILabel>().text = Str.L("目前参赛人数") + m_MembeRankingInfo.count + Str.L("人");
                NoMyLeaguePanelObject.FindChild("CurWeekZhanDou").GetComponent<UILabel>().text = Str.L("本日已参战") + m_league_state + Str.L("场");
                NoMyLeaguePanelObject.gameObject.SetActive(m_Open);
                HengXianObject.gameObject.SetActive(!m_Open);
                RankingTableObject.gameObject.SetActive(!m_Open);
                ShuaXinLabelObject.gameObject.SetActive(!m_Open);
                RankingPanelObject.gameObject.SetActive(!m_Open);
                WoDePaiHangBtnObject.gameObject.SetActive(!m_Open);
            }
            // Focus is refreshed only when one of the three content panels ended up visible.
            if (NoMyLeaguePanelObject.gameObject.activeSelf || WuZiGePanelObject.gameObject.activeSelf || RankingPanelObject.gameObject.activeSelf)
            {
                JoyStickRefreshFocus();
            }
        }

        
        /// <summary>
        /// 打开物子 联赛 积分
        /// </summary>
        /// <param name="m_CurSelect"></param>
        private void OpenRealPanelChildObject(string m_CurSelect)
        {
            // Each of the four panels is active exactly when its name equals m_CurSelect, so a
            // name that matches none turns all four off.
            if (!m_MyLeagueObject.name.Equals(m_CurSelect))
            {
                MyLeaguePanelObject.gameObject.SetActive(false);
            }
            else
            {
                MyLeaguePanelObject.gameObject.SetActive(true);
            }

            if (!MyLeagueInfoPanelObject.name.Equals(m_CurSelect))
            {
                MyLeagueInfoPanelObject.gameObject.SetActive(false);
            }
            else
            {
                MyLeagueInfoPanelObject.gameObject.SetActive(true);
            }

            if (!m_LeagueTeamObject.name.Equals(m_CurSelect))
            {
                m_LeagueTeamObject.SetActive(false);
            }
            else
            {
                m_LeagueTeamObject.SetActive(true);
            }
            if (!m_SeniorPlayersPanelObject.name.Equals(m_CurSelect))
            {
                m_SeniorPlayersPanelObject.SetActive(false);
            }
            else
            {

                m_SeniorPlayersPanelObject.SetActive(true);
            }
        }
        /// <summary>
        /// Gives the named tab its pressed sprite. Other tabs return to the normal sprite only
        /// while their collider is enabled, so tabs disabled by ButtonDisableDisplay keep their
        /// disabled sprite. E.g. with LeagueTeam disabled, ButtonDisplay("MyLeague") presses
        /// MyLeague, restores the other two enabled tabs and leaves LeagueTeam as it is.
        /// </summary>
        private void ButtonDisplay(string mButtonName)
        {
            for (int i = 0; i < ButtonName.Length; i++)
            {
                Transform ButtonObj = transform.parent.FindChild("ButtonObject/" + ButtonName[i] + "/Bg");
                if (ButtonName[i].Equals(mButtonName))
                {
                    ButtonObj.GetComponent<UISprite>().spriteName = ButtonDown[i];
                }
                else
                {
                    bool m_ButtonObj = ButtonObj.parent.gameObject.GetComponent<BoxCollider>().enabled;
                    if (m_ButtonObj)
                    {
                        ButtonObj.GetComponent<UISprite>().spriteName = ButtonUp[i];
                    }
                }
            }
        }
        /// <summary>
        /// Switches to the league panel alone; it does not touch the tab sprites, which
        /// MyLeagueDisplay sets just before calling it.
        /// </summary>
        private void ResetAllLeaguePanel()
        {
            m_SeniorPlayersPanelObject.SetActive(false);
            m_LeagueTeamObject.SetActive(false);
            MyLeagueInfoPanelObject.gameObject.SetActive(false);
            MyLeaguePanelObject.gameObject.SetActive(true);
        }
        /// <summary>
        /// Every tab not named by either argument gets its disabled sprite and loses its
        /// BoxCollider, which later ButtonDisplay calls respect; the named tabs get the normal
        /// sprite and their collider back.
        /// </summary>
        private void ButtonDisableDisplay(string mButtonName, string mButtonName1)
        {
            for (int i = 0; i < ButtonName.Length; i++)
            {
                Transform ButtonObj = transform.parent.FindChild("ButtonObject/" + ButtonName[i]);
                Transform ButtonBg = transform.parent.FindChild("ButtonObject/" + ButtonName[i] + "/Bg");
                if (ButtonName[i].Equals(mButtonName) || ButtonName[i].Equals(mButtonName1))
                {
                    ButtonBg.GetComponent<UISprite>().spriteName = ButtonUp[i];
                    ButtonObj.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    ButtonBg.GetComponent<UISprite>().spriteName = ButtonDisable[i];
                    ButtonObj.GetComponent<BoxCollider>().enabled = false;
                }
            }
        }
        /// <summary>
        /// Draws the main view: league tab pressed, main ranking grid shown with rows 36.5 units
        /// apart, my-ranking grid and return button hidden. Requires m_MembeRankingInfo from an
        /// earlier ranking-info reply.
        /// </summary>
        private void MyLeagueDisplay()
        {
            ButtonDisplay(ButtonName[1]);
            ResetAllLeaguePanel();
            UIRankingGrilObject.parent.gameObject.SetActive(true);
            UIMyRankingGrilObject.parent.gameObject.SetActive(false);
            MyLeagueReturnBtnObject.gameObject.SetActive(false);
            WoDePaiHangBtnObject.gameObject.SetActive(true);
            MembeRankingInfoDisplay(UIRankingGrilObject, 36.5f, m_MembeRankingInfo);
        }
        /// <summary>
        /// Detail view for a current gift of exactly one item; gifts with more items go to the
        /// award popup instead. The item id is turned into a string to form the key into
        /// DataManager.s_ItemData.
        /// </summary>
        private void UILeagueRankingOneGiftDisplay()
        {
            if (m_GiftIDCur != null && m_GiftIDCur.item.Count == 1)
            {
                string[] m_CurData = (string[])DataManager.s_ItemData[m_GiftIDCur.item[0].id + ""];
                DetailPanelDisplay(m_CurData, true);
            }
        }
        /// <summary>
        /// Item data rows are read by position: index 8 is the sprite, 1 the name, and 2 and 3 the
        /// two detail lines. With mEnable false the data is never read, which is why callers may
        /// pass null.
        /// </summary>
        private void DetailPanelDisplay(string[] m_CurData, bool mEnable)
        {
            UISprite mIcon = DetailPanelObject.FindChild("Icon").GetComponent<UISprite>();
            UILabel mDName = DetailPanelObject.FindChild("DName").GetComponent<UILabel>();
            UILabel mDDetail = DetailPanelObject.FindChild("DDetail").GetComponent<UILabel>();
            UILabel mDDetail2 = DetailPanelObject.FindChild("DDetail2").GetComponent<UILabel>();
            if (mEnable)
            {
                mIcon.spriteName = m_CurData[8];
                mDName.text = m_CurData[1];
                mDDetail.text = m_CurData[2];
                mDDetail2.text = m_CurData[3];
            }
            mIcon.cachedGameObject.SetActive(mEnable);
            mDName.cachedGameObject.SetActive(mEnable);
            mDDetail.cachedGameObject.SetActive(mEnable);
            mDDetail2.cachedGameObject.SetActive(mEnable);
            DetailPanelObject.gameObject.SetActive(mEnable);
        }
        /// <summary>
        /// Looks up the item by the given id string; m_GiftIDCur only gates the call and is not
        /// read.
        /// </summary>
        private void UILeagueRankingListGiftDisplay(string m_ID)
        {
            if (m_GiftIDCur != null)
            {
                string[] m_CurData = (string[])DataManager.s_ItemData[m_ID];
                DetailPanelDisplay(m_CurData, true);
            }
        }
        /// <summary>
        /// Type 0 shows the next-stage gift and type 1 the current one, each at its own fixed local
        /// position. Only gifts with more than one item open the popup; single-item gifts go
        /// through RANKING_GIFT_ONLY_ONE.
        /// </summary>
        private void UILeagueRankingMemberGiftDisplay(int m_Type)
        {
            if (m_Type == 0)
            {
                if (m_GiftIDNext != null)
                {
                    if (m_GiftIDNext.item.Count > 1)
                    {
                        AwardBGCount(m_GiftIDNext);
                        AwardPanelObject.localPosition = new Vector3(233.62f, -30.85f, -50f);
                        AwardPanelObject.gameObject.SetActive(true);
                    }
                }
            }
            else if (m_Type == 1)
            {
                if (m_GiftIDCur != null)
                {
                    if (m_GiftIDCur.item.Count > 1)
                    {
                        AwardBGCount(m_GiftIDCur);
                        AwardPanelObject.localPosition = new Vector3(6.3f, -21.43f, -50f);
                        AwardPanelObject.gameObject.SetActive(true);
                    }
                }
            }
        }
        /// <summary>
        /// Fills up to seven slots, AwardProps0 to AwardProps6: slot i shows item i's icon and
        /// count, later slots are hidden, and the background x-scale follows the count, e.g. 3
        /// items give 254. With more than seven items only seven appear and the background keeps
        /// its scale. With none, every slot is hidden and the background is unchanged.
        /// </summary>
        private void AwardBGCount(PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT_BY_ID m_gift)
        {
            Vector3 localPostion;
            Transform AwardPropsObject;
            UIImageButton PropsBtnObject;
            string[] curData;

            int m_count = m_gift.item.Count;
            for (int i = 0; i < 7; i++)
            {
                if (i < m_count)
                {
                    AwardPropsObject = AwardPanelObject.FindChild("AwardProps" + i);
                    Transform PropsBtnTransform = AwardPropsObject.FindChild("PropsBtn");
                    Transform AwardNumberTransform = PropsBtnTransform.FindChild("Label");
                    PropsBtnObject = PropsBtnTransform.GetComponent<UIImageButton>();
                    curData = (string[])DataManager.s_ItemData[string.Empty + m_gift.item[i].id];
                    if (curData != null && curData.Length > 0)
                    {
                        // The sprite name is curData[8] parsed as an int and formatted back, so
                        // e.g. "007" becomes "7"; a non-numeric value throws FormatException.
                        PropsBtnObject.normalSprite = string.Empty + int.Parse(curData[8]);
                        PropsBtnObject.hoverSprite = string.Empty + int.Parse(curData[8]);
                        PropsBtnObject.pressedSprite = string.Empty + int.Parse(curData[8]);
                        PropsBtnObject.disabledSprite = string.Empty + int.Parse(curData[8]);
                    }
                    PropsBtnTransform.GetComponent<LeagueGiftID>().m_GiftID = m_gift.item[i].id.ToString();
                    AwardNumberTransform.GetComponent<UILabel>().text = "x" + m_gift.item[i].number.ToString();
                    AwardPropsObject.gameObject.SetActive(true);
                }
                else
                {
                    AwardPropsObject = AwardPanelObject.FindChild("AwardProps" + i);
                    AwardPropsObject.gameObject.SetActive(false);
                }
            }
            if (m_count == 1)
            {
                localPostion = new Vector3(82f, 100f, 1f);
                AwardPanelObject.FindChild("AwardBG").localScale = localPostion;
            }
            else if (m_count == 2)
            {
                localPostion = new Vector3(166f, 100f, 1f);
                AwardPanelObject.FindChild("AwardBG").localScale = localPostion;
            }
            else if (m_count == 3)
            {
                localPostion = new Vector3(254f, 100f, 1f);
                AwardPanelObject.FindChild("AwardBG").localScale = localPostion;
            }
            else if (m_count == 4)
            {
                localPostion = new Vector3(337f, 100f, 1f);
                AwardPanelObject.FindChild("AwardBG").localScale = localPostion;
            }
            else if (m_count == 5)
            {
                localPostion = new Vector3(422f, 100f, 1f);
                AwardPanelObject.FindChild("AwardBG").localScale = localPostion;
            }
            else if (m_count == 6)
            {
                localPostion = new Vector3(507f, 100f, 1f);
                AwardPanelObject.FindChild("AwardBG").localScale = localPostion;
            }
            else if (m_count == 7)
            {
                localPostion = new Vector3(591f, 100f, 1f);
                AwardPanelObject.FindChild("AwardBG").localScale = localPostion;
            }
        }
        /// <summary>
        /// Copies the battle limit and local SummonerID from globals, keeping the old values while
        /// either global is null.
        /// </summary>
        private void CheckTeamInfo()
        {
            if (TeamPanelTotalController.sConfig != null)
            {
                m_league_state_count = TeamPanelTotalController.sConfig.limit_count;
            }

            if (TankNetDataHolder.sPlayer != null)
            {
                m_CurLeague_State = TankNetDataHolder.sPlayer.SummonerID;
            }
        }
        /// <summary>
        /// 获取当前大阶段和小阶段
        /// </summary>
        /// <param name="m_CountStage">传入阶段</param>
        /// <param name="m_Type">传入类型(0 代表获取大阶段 1 代表获取小阶段)</param>
        /// <returns></returns>
        private uint GetCurStageAndStep(uint m_CountStage, uint m_Type)
        {
            uint m_Point = m_CountStage;

            uint tStage = 0;   //大阶段
            uint tStep = 0;   //小阶段

            // Splits a count into a group index and a level 1..3, where exact multiples of 3 close
            // the previous group. Traces: 4 gives (1,1), 6 gives (1,3), 3 gives (0,3), 2 gives
            // (0,2) and 0 gives (0,0). Group 6 (counts 18 to 20) is special: 18 gives (5,3), while
            // 19 and 20 give (6,1).
            tStage = m_Point / 3;
            if (tStage == 0)
            {
                tStep = m_Point % 3;
            }
            else if (tStage == 6)
            {
                if (m_Point % 3 == 0)
                {
                    tStage = 5;
                    tStep = 3;
                }
                else
                {
                    tStage = 6;
                    tStep = 1;
                }
            }
            else
            {
                tStep = m_Point % 3;
                if (tStep == 0)
                {
                    tStage -= 1;
                    tStep = 3;
                }
            }
            if (m_Type == 0)
            {
                return tStage;
            }
            else
            {
                return tStep;
            }
        }
        /// <summary>
        /// Returns false and opens ErrorPanel when the player is below the limit (checked only
        /// while a config exists) or has no stage (count 0). Otherwise it swaps the ranking panel
        /// and its button for the my-ranking panel and return button, and returns true.
        /// </summary>
        private bool MyRankingInfoButtonDisplay()
        {
            if ((TeamPanelTotalController.sConfig != null && m_league_state < m_league_state_count) || m_CurStageCount == 0)
            {
                Transform ErrorPanel = transform.FindChild("ErrorPanel");
                Transform LabelContents = ErrorPanel.FindChild("LabelContents");
                LabelContents.GetComponent<UILabel>().text = Str.L("玩家在联赛结算前，参战") + m_league_state_count + Str.L("场可获得/n联赛资格，赢取奖励。");
                Transform Label = ErrorPanel.FindChild("Label");
                Label.GetComponent<UILabel>().text = Str.L("你尚未加入联赛！");

                ErrorPanel.gameObject.SetActive(true);
                return false;
            }
            else
            {
                    Transform MyLeaguePanel = transform.FindChild("MyLeaguePanel");
                    Transform RankingPanel = MyLeaguePanel.FindChild("RankingPanel");
                    Transform MyRankingPanel = MyLeaguePanel.FindChild("MyRankingPanel");
                    Transform MyLeagueReturnBtn = MyLeaguePanel.FindChild("MyLeagueReturnBtn");
                    Transform WoDePaiHangBtn = MyLeaguePanel.FindChild("WoDePaiHangBtn");
                    RankingPanel.gameObject.SetActive(false);
                    WoDePaiHangBtn.gameObject.SetActive(false);
                    MyRankingPanel.gameObject.SetActive(true);
                    MyLeagueReturnBtn.gameObject.SetActive(true);
                    return true;
            }
        }
        /// <summary>
        /// Rebuilds grid m_GrilObject from the parameter, which hides the field of the same name.
        /// Only the main ranking grid also refreshes the status, reward and cup-history panels and
        /// chooses between the ranking and the no-league panel; the my-ranking grid just gets rows.
        /// </summary>
        private void MembeRankingInfoDisplay(Transform m_GrilObject, float m_Position, PROTO_CORPS_LEAGUE.TSM_CORPS_MEMBER_RANKING_INFO m_MembeRankingInfo)
        {
            uint m_CurStageLast = 0;
            uint m_CurStepLast = 0;
            uint m_CurLevelLast = 0;
            uint m_CurStep = 0;
            uint m_CurStageCur = 0;
            bool m_Enable = false;
            // m_CurStageJinJi 0 marks a player with no stage. In that case m_CurStageLast stays 0;
            // otherwise it is the count minus 1.
            if (m_CurStageCount == 0)
            {
                m_CurStageJinJi = 0;
            }
            else
            {
                m_CurStageJinJi = 1;
                m_CurStageLast = m_CurStageCount - 1;
            }
            // m_CurStep receives the group index (type 0) and m_CurStageCur the level (type 1).
            // E.g. count 5 gives group 1, level 2, and the previous count 4 gives group 1, level
            // 1.
            m_CurStep = GetCurStageAndStep(m_CurStageCount, 0);
            m_CurStageCur = GetCurStageAndStep(m_CurStageCount, 1);
            m_CurStepLast = GetCurStageAndStep(m_CurStageLast, 0);
            m_CurLevelLast = GetCurStageAndStep(m_CurStageLast, 1);

            // Object.Destroy takes effect at the end of the frame, so old rows still exist while
            // the new ones are added; only the children are removed, not the grid itself.
            foreach (Transform Item in m_GrilObject)
            {
                Destroy(Item.gameObject);
            }
            if (UIRankingGrilObject == m_GrilObject)
            {
                m_Enable = true;
                // Gift pending: request the reward for the last-week stage and, when the next
                // count maps to a stage, for that one too, then show the receive-awards panel with
                // rank and level. E.g. last-week stage 14 gives count 5, group 1, level 2.
                if (m_league_gift == 1)
                {
                    // CountCurStage turns the next count back into a server stage, since 19 - (19
                    // - s) is s. At count 18 the next count 19 maps to stage 0, which the check
                    // below skips.
                    uint m_NextCount = CountCurStage(m_NextStageCount);
                    DepotMessage.UILeague_GET_RANKING_FINISH_GIFT_BY_ID(m_RankingMemberInfoLw.stage);
                    if (m_NextCount > 0)
                    {
                        DepotMessage.UILeague_GET_RANKING_FINISH_GIFT_BY_ID(m_NextCount);
                    }
                    WoDeJiFenPanelObject.gameObject.SetActive(false);
                    ReceiveAwardsObject.gameObject.SetActive(true);
                    if (ReceiveAwardsObject.gameObject.activeSelf)
                    {
                        JoyStickRefreshFocus();
                    }
                    ReceiveAwardsPaiMing.GetComponent<UILabel>().text = Str.L("第") + m_RankingMemberInfoLw.rank.ToString() + Str.L("名");
                    uint m_TempStage = CountCurStage(m_RankingMemberInfoLw.stage);
                    uint m_TempStep = GetCurStageAndStep(m_TempStage, 0);
                    uint m_TempStage1 = GetCurStageAndStep(m_TempStage, 1);
                    ReceiveAwardsStep.GetComponent<UILabel>().text = m_TempStage1.ToString() + Str.L("级") +JiangBeiType(m_TempStep) + Str.L("联赛");

                }
                else
                {
                    // Not qualified or no stage: show WuZiGe with the remaining time and battle
                    // count, and request the bottom gift for m_DefaultStageCount; its reply lands
                    // in GiftIDDisplay's first branch.
                    if ((TeamPanelTotalController.sConfig != null && m_league_state < m_league_state_count) || m_CurStageJinJi == 0)
                    {
                        WoDeJiFenPanelObject.gameObject.SetActive(false);
                        WuZiGePanelObject.gameObject.SetActive(true);
                        RankingFinishTime(WuZiGePanelTime);
                        NumberObject.GetComponent<UILabel>().text = Str.L("已参加") + m_league_state.ToString() + Str.L("场比赛");
                        ZiGeTiaoJian.GetComponent<UILabel>().text = Str.L("联赛开启后，玩家在联赛结算前，参战") + m_league_state_count +
                            Str.L("场可加入联赛，赢取奖励！");
                        NumberObject.gameObject.SetActive(true);
                        DepotMessage.UILeague_GET_RANKING_GIFT_BY_ID_BOTTOM(m_DefaultStageCount);
                    }
                    else
                    {
                        // Qualified: request gifts for the current and next server stage, e.g.
                        // counts 3 and 4 request stages 16 and 15. GiftIDDisplay sorts each reply
                        // by its order. At count 18 the second request is for 0.
                        uint m_FirstCount = CountCurStage(m_CurStageCount);
                        uint m_SecondCount = CountCurStage(m_NextStageCount);
                        DepotMessage.UILeague_GET_RANKING_FINISH_GIFT_BY_ID(m_FirstCount);
                        DepotMessage.UILeague_GET_RANKING_FINISH_GIFT_BY_ID(m_SecondCount);
                        WuZiGePanelObject.gameObject.SetActive(false);
                        ReceiveAwardsObject.gameObject.SetActive(false);
                        WoDeJiFenPanelObject.gameObject.SetActive(true);
                    }
                    if (WoDeJiFenPanelObject.gameObject.activeSelf || WuZiGePanelObject.gameObject.activeSelf
                        || ReceiveAwardsObject.gameObject.activeSelf)
                    {
                        JoyStickRefreshFocus();
                    }

                    // After each label's text is set, its cup icon is moved to the label's right
                    // edge with MovePosition type 0, so the icon follows the text width.
                    Transform Label = LianSaiObject.FindChild("Label");
                    Transform JiangBei = LianSaiObject.FindChild("JiangBei");
                    UILabel LabelObj = (UILabel)Label.GetComponent<UILabel>();
                    LabelObj.text = m_CurStageCur + Str.L("级") + JiangBeiType(m_CurStep) + Str.L("联赛 ") + m_MembeRankingInfo.point_floor + "-" + m_MembeRankingInfo.point_ceil;
                    JiangBei.localPosition = MovePosition(LabelObj, JiangBei, 0);

                    Label = JiFenObject.FindChild("Label");
                    JiangBei = JiFenObject.FindChild("JiangBei");
                    LabelObj = (UILabel)Label.GetComponent<UILabel>();
                    LabelObj.text = Str.L("我的战绩 ") + m_MembeRankingInfo.point_before;
                    JiangBei.localPosition = MovePosition(LabelObj, JiangBei, 0);
                }
                Transform JiangBeiPanel = transform.FindChild("MyLeaguePanel/XiaYiJiLianSaiPanel/JiangBeiPanel/UIGril");
                foreach (Transform Item in JiangBeiPanel)
                {
                    Destroy(Item.gameObject);
                }

                GameObject ReItem = ResourceManager.LoadResource<GameObject>("ui/ZhanBao/LeagueJiangBeiItem");
                // No history is shown below the limit or when the previous count is 0 (count 0 or
                // 1); a single placeholder item with the NoJinJi background is shown instead.
                if ((TeamPanelTotalController.sConfig != null && m_league_state < m_league_state_count) || m_CurStageLast == 0)
                {
                    if (ReItem && JiangBeiPanel)
                    {
                        ReItem = (GameObject)Instantiate(ReItem);
                        ReItem.transform.parent = JiangBeiPanel;
                        ReItem.name = "JiangBeiPanelItem_" + 0;
                        ReItem.transform.localPosition = new Vector3(0f, 0f, 0f);
                        ReItem.transform.localScale = new Vector3(1f, 1f, 1f);
                        ReItem.layer = 13;
                        ReItem.transform.FindChild("JinjiObject").gameObject.SetActive(false);
                        ReItem.transform.FindChild("Bg").GetComponent<UISprite>().spriteName = "NoJinJi";
                    }
                }
                else
                {
                    // The history holds group*3 + level entries of the previous count, one per
                    // level passed. E.g. count 5: previous count 4 gives (1,1), so 4 entries:
                    // levels 1, 2 and 3 of group 0, then level 1 of group 1.
                    string[] ID = new string[m_CurStepLast * 3 + m_CurLevelLast];
                    string[] Name = new string[m_CurStepLast * 3 + m_CurLevelLast];
                    uint mMin = 0;
                    if (m_MembeRankingInfo.point_before < m_MembeRankingInfo.point_ceil)
                    {
                        mMin = m_CurStepLast * 3 + m_CurLevelLast;
                    }
                    else
                    {
                        mMin = m_CurStepLast * 3 + m_CurLevelLast;
                    }
                    for (int i = 0; i < mMin; i++)
                    {
                        ID[i] = JiangBeiIcon[i / 3];
                        Name[i] = (i % 3 + 1) + Str.L("级") + JiangBeiType((uint)i / 3);
                    }
                    // Items are laid out 95 units apart going down and filled from the end of the
                    // arrays, so the newest level is on top. ReItem is reassigned, so each later
                    // item is cloned from the previous clone.
                    for (int i = 0; i < mMin; i++)
                    {
                        if (ReItem && JiangBeiPanel)
                        {
                            ReItem = (GameObject)Instantiate(ReItem);
                            ReItem.transform.parent = JiangBeiPanel;
                            ReItem.name = "JiangBeiPanelItem_" + i;
                            ReItem.transform.localPosition = new Vector3(0f, -i * 95, 0f);
                            ReItem.transform.localScale = new Vector3(1f, 1f, 1f);
                            ReItem.layer = 13;
                            ReItem.transform.FindChild("JinjiObject/Logo").GetComponent<UISprite>().spriteName = ID[mMin - i - 1];
                            ReItem.transform.FindChild("JinjiObject/Name").GetComponent<UILabel>().text = Name[mMin - i - 1];
                            ReItem.transform.FindChild("JinjiObject").gameObject.SetActive(true);
                            ReItem.transform.FindChild("Bg").GetComponent<UISprite>().spriteName = "JinJi_Bg";
                        }
                    }
                }
                // The cup icon and the next-level preview use the current count, whichever branch
                // ran above.
                MyLeagueIconDisplay(m_CurStageCount);
                XiaYiJiIconDisplay(m_CurStageCount);
            }
            // Main grid: an empty player list switches to the no-league panel; otherwise the rows
            // are drawn and the ranking-or-WuZiGe choice is made. The my-ranking grid always draws
            // rows, even with no players.
            if (m_Enable)
            {
                if (m_MembeRankingInfo.players.Count != 0)
                {
                    LeagueRankingItemDisplay(m_GrilObject, m_Position, m_MembeRankingInfo);
                    OpenNoMyLeaguePanel(false, m_league_state);
                }
                else
                {
                    OpenNoMyLeaguePanel(true, m_league_state);
                }
            }
            else
            {
                LeagueRankingItemDisplay(m_GrilObject, m_Position, m_MembeRankingInfo);
            }
        }
        //联赛排名数据
        public void LeagueRankingItemDisplay(Transform m_GrilObject, float m_Position, PROTO_CORPS_LEAGUE.TSM_CORPS_MEMBER_RANKING_INFO m_MembeRankingInfo)
        {
            for (int i = 0; i < m_MembeRankingInfo.players.Count; i++)
            {
                GameObject ReItem = ResourceManager.LoadResource<GameObject>("ui/ZhanBao/LeagueRankingItem");
                if (ReItem && m_GrilObject)
                {
                    GameObject CreateObj = (GameObject)Instantiate(ReItem);
                    CreateObj.transform.parent = m_GrilObject;
                    CreateObj.name = "LeagueRankingItem" + i;
                    CreateObj.transform.localPosition = new Vector3(0f, -i * m_Position, 2f);
                    CreateObj.transform.localScale = new Vector3(1f, 1f, 1f);
                    CreateObj.layer = 13;

                    UILabel mItemID = CreateObj.transform.FindChild("Id").GetComponent<UILabel>();
                    mItemID.text = m_MembeRankingInfo.players[i].id;

                    UILabel mItemName = CreateObj.transform.FindChild("Name").GetComponent<UILabel>();
                    mItemName.text = m_MembeRankingInfo.players[i].name;

                    UILabel mItemJiFen = (UILabel)CreateObj.transform.FindChild("JiFen").GetComponent<UILabel>();
                    mItemJiFen.text = m_MembeRankingInfo.players[i].point.ToString();

                    Transform mItemPaiMing = (Transform)CreateObj.transform.FindChild("Number");
                    mItemPaiMing.GetComponent<UILabel>().text = m_MembeRankingInfo.players[i].rank.ToString();

                    UISprite mItemSprite = CreateObj.transform.FindChild("Sprite").GetComponent<UISprite>();
                    if (m_MembeRankingInfo.players[i].rank == 1)
                    {
                        mItemSprite.spriteName = "FirstCup";
                        mItemSprite.gameObject.SetActive(true);
                    }
                    else if (m_MembeRankingInfo.players[i].rank == 2)
                    {
                        mItemSprite.spriteName = "SecondCup";
                        mItemSprite.gameObject.SetActive(true);
                    }
                    else if (m_MembeRankingInfo.players[i].rank == 3)
                    {
                        mItemSprite.spriteName = "ThirdCup";
                        mItemSprite.gameObject.SetActive(true);
                    }
                    if (m_CurLeague_State.Equals(m_MembeRankingInfo.players[i].id))
                    {
                        Color mColor = new Color(255 / 255f, 192 / 255f, 0 / 255f, 255 / 255f);
                        mItemID.color = mColor;
                        mItemName.color = mColor;
                        mItemJiFen.color = mColor;
                    }
                }
            }
            // While the my-ranking grid is visible, its joystick focus is reset so it picks up the
            // new rows; the general refresh then runs.
            if (UIMyRankingGrilObject.gameObject.activeSelf)
            {
                if (JoyStick.Depot.League.MyRanking.mMyRanking)
                {
                    JoyStick.Depot.League.MyRanking.mMyRanking.OnLostFocus();
                    JoyStick.Depot.League.MyRanking.mMyRanking.OnFocus();
                }
            }
            JoyStickRefreshFocus();
        }
        /// <summary>
        /// 获取当前阶段
        /// </summary>
        /// <param name="mStage"></param>
        private uint CountCurStage(uint mStage)
        {
            uint m_CurStage = 0;
            // 0 stays 0; any other server stage s becomes 19 - s, so stage 18 is count 1 and stage
            // 1 is count 18. Applying it twice returns s for 1..18, which is how callers turn
            // counts back into stages for gift requests.
            if (mStage != 0)
            {
                m_CurStage = 19 - mStage;
            }
            return m_CurStage;
        }
        private void MyLeagueIconDisplay(uint m_CountStage)
        {
            // Group indices 0 to 4 pick the icon with the same index, while 5 and 6 both pick
            // index 5; any other value leaves the sprite unchanged. E.g. count 18 gives group 5
            // and count 0 gives group 0.
            uint tStage = GetCurStageAndStep(m_CountStage, 0);
            Transform MyLeagueIconObject = transform.FindChild("MyLeaguePanel/WoDeJiFenPanel/MyLeagueIcon");
            if (tStage == 0)
            {
                MyLeagueIconObject.GetComponent<UISprite>().spriteName = JiangBeiIcon[tStage];
            }
            else if (tStage == 1)
            {
                MyLeagueIconObject.GetComponent<UISprite>().spriteName = JiangBeiIcon[tStage];
            }
            else if (tStage == 2)
            {
                MyLeagueIconObject.GetComponent<UISprite>().spriteName = JiangBeiIcon[tStage];
            }
            else if (tStage == 3)
            {
                MyLeagueIconObject.GetComponent<UISprite>().spriteName = JiangBeiIcon[tStage];
            }
            else if (tStage == 4)
            {
                MyLeagueIconObject.GetComponent<UISprite>().spriteName = JiangBeiIcon[tStage];
            }
            else if (tStage == 5 || tStage == 6)
            {
                MyLeagueIconObject.GetComponent<UISprite>().spriteName = JiangBeiIcon[5];
            }

        }
        /// <summary>
        /// Counts below 18 step up by one; 18 and above give 19, which GetCurStageAndStep maps to
        /// group 6, the value XiaYiJiIconDisplay treats as having no next level.
        /// </summary>
        private uint CountNextStage(uint m_Stage)
        {
            uint m_CurSatge = 0;
            if (m_Stage < 18)
            {
                m_CurSatge = m_Stage + 1;
            }
            else
            {
                m_CurSatge = 19;
            }
            return m_CurSatge;
        }
        /// <summary>
        /// Shows the next level's cup and label, or the NoXiaYiJi panel past the top. E.g. count 3
        /// gives next count 4, group 1, level 1; count 18 gives 19, group 6, which falls to the
        /// last branch. Below the limit (with a config) the preview is always level 1 of group 0.
        /// </summary>
        private void XiaYiJiIconDisplay(uint m_CurStageCount)
        {
            uint mStage = CountNextStage(m_CurStageCount);
            m_CurStep = GetCurStageAndStep(mStage, 0);
            m_CurStage = GetCurStageAndStep(mStage, 1);
            Transform m_ObjectYes = XiaYiJiLianSaiObject.FindChild("XiaYiJi");
            Transform XiaYiJi1 = XiaYiJiLianSaiObject.FindChild("NoXiaYiJi");
            Transform Logo = m_ObjectYes.FindChild("Logo");
            Transform Contents = m_ObjectYes.FindChild("Contents");
            Transform losdsd = m_ObjectYes.transform.FindChild("DaoJu/Background");
            m_ObjectYes.gameObject.SetActive(true);
            losdsd.GetComponent<UISprite>().cachedGameObject.SetActive(true);
            XiaYiJi1.gameObject.SetActive(false);
            if ((TeamPanelTotalController.sConfig != null && m_league_state < m_league_state_count))
            {
                Logo.GetComponent<UISprite>().spriteName = JiangBeiIcon[0];
                Contents.GetComponent<UILabel>().text = Str.L("1级") +JiangBeiType(0);
            }
            else if (m_CurStep == 0)
            {
                Logo.GetComponent<UISprite>().spriteName = JiangBeiIcon[m_CurStep];
                Contents.GetComponent<UILabel>().text = m_CurStage + Str.L("级") + JiangBeiType(m_CurStep);
            }
            else if (m_CurStep == 1)
            {
                Logo.GetComponent<UISprite>().spriteName = JiangBeiIcon[m_CurStep];
                Contents.GetComponent<UILabel>().text = m_CurStage + Str.L("级") + JiangBeiType(m_CurStep);
            }
            else if (m_CurStep == 2)
            {
                Logo.GetComponent<UISprite>().spriteName = JiangBeiIcon[m_CurStep];
                Contents.GetComponent<UILabel>().text = m_CurStage + Str.L("级") + JiangBeiType(m_CurStep);
            }
            else if (m_CurStep == 3)
            {
                Logo.GetComponent<UISprite>().spriteName = JiangBeiIcon[m_CurStep];
                Contents.GetComponent<UILabel>().text = m_CurStage + Str.L("级") + JiangBeiType(m_CurStep);
            }
            else if (m_CurStep == 4)
            {
                Logo.GetComponent<UISprite>().spriteName = JiangBeiIcon[m_CurStep];
                Contents.GetComponent<UILabel>().text = m_CurStage + Str.L("级") + JiangBeiType(m_CurStep);
            }
            else if (m_CurStep == 5)
            {
                Logo.GetComponent<UISprite>().spriteName = JiangBeiIcon[m_CurStep];
                Contents.GetComponent<UILabel>().text = m_CurStage + Str.L("级") + JiangBeiType(m_CurStep);
            }
            else
            {
                // Group 6, or any index above 5, hides the preview and its DaoJu background and
                // shows NoXiaYiJi.
                losdsd.GetComponent<UISprite>().cachedGameObject.SetActive(false);
                m_ObjectYes.gameObject.SetActive(false);
                XiaYiJi1.gameObject.SetActive(true);
            }
        }
        /// <summary>
        /// Fills three name labels each for this week and last week from the corps lists; missing
        /// places get the fallback label, and entries beyond three are ignored.
        /// </summary>
        private void m_RankingTeamTopDisplay()
        {
            UILabel LabelObject = null;

            for (int i = 0; i < 3; i++)
            {
                LabelObject = MyLeagueInfoPanelObject.FindChild("TeamAndLeagueInfoPanel/TeamPanel/3ThDangQian/" + (i + 1) + "ThName").GetComponent<UILabel>();
                if (i < m_RankingTop.corps_this_week.Count)
                {
                    LabelObject.text = m_RankingTop.corps_this_week[i].name;
                }
                else
                {
                    LabelObject.text = Str.L("无");
                }
            }
            for (int i = 0; i < 3; i++)
            {
                LabelObject = MyLeagueInfoPanelObject.FindChild("TeamAndLeagueInfoPanel/TeamPanel/3ThNext/" + (i + 1) + "ThName").GetComponent<UILabel>();
                if (i < m_RankingTop.corps_last_week.Count)
                {
                    LabelObject.text = m_RankingTop.corps_last_week[i].name;
                }
                else
                {
                    LabelObject.text = Str.L("无");
                }
            }
        }
        /// <summary>
        /// Same three-by-two name fill for the member lists, followed by the level markers of the
        /// six DengJi rows, which depend on the limit and on m_CurStageCount from the ranking-info
        /// reply.
        /// </summary>
        private void m_RankingMemberTopDisplay()
        {
            Transform LabelObject = null;
            UILabel LabelObjectObject = null;
            for (int i = 0; i < 3; i++)
            {
                LabelObjectObject = MyLeagueInfoPanelObject.FindChild("TeamAndLeagueInfoPanel/LeaguePanel/3ThDangQian/" + (i + 1) + "ThName").GetComponent<UILabel>();
                if (i < m_RankingMemberTop.member_this_week.Count)
                {
                    LabelObjectObject.text = m_RankingMemberTop.member_this_week[i].name;
                }
                else
                {
                    LabelObjectObject.text = Str.L("无");
                }
            }
            for (int i = 0; i < 3; i++)
            {
                LabelObjectObject = MyLeagueInfoPanelObject.FindChild("TeamAndLeagueInfoPanel/LeaguePanel/3ThNext/" + (i + 1) + "ThName").GetComponent<UILabel>();
                if (i < m_RankingMemberTop.member_last_week.Count)
                {
                    LabelObjectObject.text = m_RankingMemberTop.member_last_week[i].name;
                }
                else
                {
                    LabelObjectObject.text = Str.L("无");
                }
            }
            // Below the limit (with a config) the Step markers of all six rows are hidden;
            // otherwise all are shown.
            if (TeamPanelTotalController.sConfig != null && m_league_state < m_league_state_count)
            {
                for (int i = 1; i < 7; i++)
                {
                    LabelObject = MyLeagueInfoPanelObject.FindChild("DengJiJieShao/DengJi" + i);
                    LabelObject.FindChild("Step").gameObject.SetActive(false);
                }
            }
            else
            {
                for (int i = 1; i < 7; i++)
                {
                    MyLeagueInfoPanelObject.FindChild("DengJiJieShao/DengJi" + i + "/Step").gameObject.SetActive(true);
                }
            }
            // For counts 1..18, every step sprite is reset, then the row whose index equals the
            // group is marked current and its level's step gets the pressed sprite. E.g. count 5
            // gives group 1, level 2: row DengJi2 shows DangQianSaiDuan and Step/2 becomes
            // DengJi_2_Down. Level 3 uses DengJi3_Down, with no underscore before the digit.
            if (m_CurStageCount != 0 && m_CurStageCount <= 18)
            {
                Transform StepObject = null;

                uint mCount = m_CurStageCount;
                uint mStage;
                uint mStep;
                uint mLevel;
                mStage = mCount; mStep = GetCurStageAndStep(mStage, 0); mLevel = GetCurStageAndStep(mStage, 1);
                for (int i = 0; i < 6; i++)
                {
                    Transform UIObejct = MyLeagueInfoPanelObject.FindChild("DengJiJieShao/DengJi" + (i + 1));
                    UIObejct.FindChild("DangQianSaiDuan").gameObject.SetActive(false);
                    for (int j = 1; j < 4; j++)
                    {
                        StepObject = UIObejct.FindChild("Step/" + j);
                        StepObject.GetComponent<UISprite>().spriteName = "DengJi_" + j;
                    }
                    if (i == mStep)
                    {
                        UIObejct = MyLeagueInfoPanelObject.FindChild("DengJiJieShao/DengJi" + (i + 1));
                        // Even on the current row the marker stays hidden for players below the
                        // limit; no config check is made here.
                        if (m_league_state < m_league_state_count)
                        {
                            UIObejct.FindChild("DangQianSaiDuan").gameObject.SetActive(false);
                        }
                        else
                        {
                            UIObejct.FindChild("DangQianSaiDuan").gameObject.SetActive(true);

                            for (int k = 1; k < 4; k++)
                            {
                                if (k == mLevel)
                                {
                                    StepObject = UIObejct.FindChild("Step/" + k);
                                    if (UIObejct != null)
                                    {
                                        if (k == 3)
                                        {
                                            StepObject.GetComponent<UISprite>().spriteName = "DengJi" + k + "_Down";
                                        }
                                        else
                                        {
                                            StepObject.GetComponent<UISprite>().spriteName = "DengJi_" + k + "_Down";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }

        }
        /// <summary>
        /// Splits time_second into days, hours and minutes and shows the two largest units,
        /// starting from the first nonzero one. E.g. 93784 s is 1563 minutes and 26 hours, so it
        /// shows 1 day 2 hours; 3000 s shows 50 minutes; under 60 s shows the less-than-a-minute
        /// text. Nothing is written until a reply is stored.
        /// </summary>
        private void RankingFinishTime(Transform m_Time)
        {
            string Time = Str.L("赛季剩余时间:");
            string Day = Str.L("天");
            string Hour = Str.L("小时");
            string Minute = Str.L("分钟");
            string second = Str.L("秒");
            string Message = null;
            if (m_RankingFinishTime != null)
            {
                uint m_TimeSecond = m_RankingFinishTime.time_second;
                uint m_SecondCur = m_TimeSecond % 60;
                uint m_MinuteCur = m_TimeSecond / 60;
                uint m_HourCur = m_MinuteCur / 60;
                uint m_MinuteCur1 = m_MinuteCur % 60;
                uint m_DayCur = m_HourCur / 24;
                uint m_HourCur1 = m_HourCur % 24;

                if (m_DayCur > 0)
                {
                    Message = m_DayCur + Day + m_HourCur1 + Hour;
                }
                else if (m_HourCur1 > 0)
                {
                    Message = m_HourCur1 + Hour + m_MinuteCur1 + Minute;
                }
                else if (m_MinuteCur1 > 0)
                {
                    Message = m_MinuteCur1 + Minute;
                }
                else
                {
                    Message = Str.L("小于1分钟");
                }
                m_Time.GetComponent<UILabel>().text = Time + Message;
            }
        }
        /// <summary>
        /// Row DengJi(i+1) shows the points of stage entry Count-1-i, so the list appears reversed,
        /// with the last entry in the first row. The icon is placed at half the label width by
        /// MovePosition type 1. The hierarchy needs a DengJi row for every entry.
        /// </summary>
        private void RankingStageListDisplay()
        {
            {
                Transform UIObejct;
                UILabel LabelObject;
                Transform PointObject;
                for (int i = 0; i < m_RankingStageList.stage.Count; i++)
                {
                    UIObejct = transform.FindChild("MyLeagueInfoPanel/DengJiJieShao/DengJi" + (i + 1) + "/Contents");
                    LabelObject = UIObejct.FindChild("ShouYiLabel").GetComponent<UILabel>();
                    LabelObject.text = m_RankingStageList.stage[m_RankingStageList.stage.Count - 1 - i].point.ToString();
                    PointObject = UIObejct.FindChild("ShouYiLogo");
                    PointObject.localPosition = MovePosition(LabelObject, PointObject, 1);
                }
            }
        }
        /// <summary>
        /// Places one gift reply in a slot by comparing its order with the server stages of the
        /// current and next counts. E.g. counts 3 and 4 map to stages 16 and 15, so order 16 fills
        /// the current slot and order 15 the next slot. Below the limit or without a stage, the
        /// reply always fills the next slot.
        /// </summary>
        private void GiftIDDisplay()
        {
            Transform DangQianJiangLiLabel = DangQianJiangLi.FindChild("Label");
            Transform AwardPropsJiangLiLabel = AwardPropsJiangLiObject.FindChild("Label");
            Transform XiaYiJiangLiLabel = XiaYiJiangLiObject.FindChild("Label");
            uint m_CurStageCount1 = (uint)m_GiftID.order;

            if ((TeamPanelTotalController.sConfig != null && m_league_state < m_league_state_count) || m_CurStageJinJi == 0)
            {
                // Only the first item is shown here, even if the reply carries more.
                string[] curData = (string[])DataManager.s_ItemData[string.Empty + m_GiftID.item[0].id];
                if (curData != null && curData.Length > 0)
                {
                    DangQianJiangLiDisplay(XiaYiJiangLiObject, curData);
                    m_GiftIDNext = m_GiftID;
                    XiaYiJiangLiLabel.GetComponent<UILabel>().text = "x" + m_GiftID.item[0].number.ToString();
                    XiaYiJiangLiLabel.gameObject.SetActive(true);
                }
            }
            else if (m_GiftID.item.Count == 1)
            {
                string[] curData = (string[])DataManager.s_ItemData[string.Empty + m_GiftID.item[0].id];
                if (curData != null && curData.Length > 0)
                {
                    if (CountCurStage(m_CurStageCount) == m_CurStageCount1)
                    {
                        DangQianJiangLiDisplay(DangQianJiangLi, curData);
                        m_GiftIDCur = m_GiftID;
                        DangQianJiangLiLabel.GetComponent<UILabel>().text = "x" + m_GiftID.item[0].number.ToString();
                        DangQianJiangLiLabel.gameObject.SetActive(true);
                    }
                    else if (CountCurStage(m_NextStageCount) == m_CurStageCount1)
                    {
                        DangQianJiangLiDisplay(XiaYiJiangLiObject, curData);
                        m_GiftIDNext = m_GiftID;
                        XiaYiJiangLiLabel.GetComponent<UILabel>().text = "x" + m_GiftID.item[0].number.ToString();
                        XiaYiJiangLiLabel.gameObject.SetActive(true);
                    }
                    else
                    {
                        // Any other order, such as the last-week stage requested while a gift is
                        // pending, fills the receive-awards button and also becomes m_GiftIDCur.
                        DangQianJiangLiDisplay(AwardPropsJiangLiObject, curData);
                        m_GiftIDCur = m_GiftID;
                        AwardPropsJiangLiLabel.GetComponent<UILabel>().text = "x" + m_GiftID.item[0].number.ToString();
                        AwardPropsJiangLiLabel.gameObject.SetActive(true);
                    }
                }
            }
            else if (m_GiftID.item.Count > 1)
            {
                // A gift with several items shows a generic pack icon and hides the count label.
                // Its order is matched as the single-item gift's is.
                if (CountCurStage(m_CurStageCount) == m_CurStageCount1)
                {
                    DefaultJiangLiDisplay(DangQianJiangLi, "Packs");
                    m_GiftIDCur = m_GiftID;
                    DangQianJiangLiLabel.gameObject.SetActive(false);
                }
                else
                {
                    DefaultJiangLiDisplay(XiaYiJiangLiObject, "Packs");
                    m_GiftIDNext = m_GiftID;
                    XiaYiJiangLiLabel.gameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Sets all four button states and the Background sprite to curData[8] parsed as an int and
        /// formatted back, so a non-numeric value throws FormatException.
        /// </summary>
        private void DangQianJiangLiDisplay(Transform DangQianObject, string[] curData)
        {
            DangQianObject.GetComponent<UIImageButton>().normalSprite = int.Parse(curData[8]).ToString();
            DangQianObject.GetComponent<UIImageButton>().hoverSprite = int.Parse(curData[8]).ToString();
            DangQianObject.GetComponent<UIImageButton>().pressedSprite = int.Parse(curData[8]).ToString();
            DangQianObject.GetComponent<UIImageButton>().disabledSprite = int.Parse(curData[8]).ToString();
            DangQianObject.FindChild("Background").GetComponent<UISprite>().spriteName = int.Parse(curData[8]).ToString();
        }
        /// <summary>
        /// Sets the same five sprites to the fixed name Packs.
        /// </summary>
        private void DefaultJiangLiDisplay(Transform DangQianObject, string curData)
        {
            DangQianObject.GetComponent<UIImageButton>().normalSprite = "Packs";
            DangQianObject.GetComponent<UIImageButton>().hoverSprite = "Packs";
            DangQianObject.GetComponent<UIImageButton>().pressedSprite = "Packs";
            DangQianObject.GetComponent<UIImageButton>().disabledSprite = "Packs";
            DangQianObject.FindChild("Background").GetComponent<UISprite>().spriteName = "Packs";
        }
        /// <summary>
        /// 计算两个对象的偏移位置
        /// </summary>
        /// <param name="m_DesPosition">目标对象</param>
        /// <param name="m_MovPosition">移动位置的对象</param>
        private Vector3 MovePosition(UILabel m_DesPosition, Transform m_MovPosition, int mType)
        {
            float m_X = 0f;
            Vector3 localPostion;
            // Type 0 gives the label's x plus its full scaled width, and type 1 its x plus half of
            // it; the moved object's y and z are kept. E.g. label x 10, relativeSize.x 5 and
            // scale.x 20 give 110 for type 0 and 60 for type 1.
            if (mType == 0)
            {
                m_X = m_DesPosition.transform.localPosition.x + m_DesPosition.relativeSize.x * m_DesPosition.transform.localScale.x;
            }
            else
            {
                m_X = m_DesPosition.transform.localPosition.x + m_DesPosition.relativeSize.x * m_DesPosition.transform.localScale.x / 2;
            }
            localPostion = m_MovPosition.localPosition;
            localPostion.x = m_X;
            return localPostion;
        }

        /// <summary>
        /// 略过战队排行榜直接进我的联赛，需要刷新焦点对象。
        /// </summary>
        public void JoyStickRefreshFocus()
        {
            // Each controller is touched only when it is non-null, and the my-ranking one only
            // while its grid is visible, so this can be called from any handler after a visibility
            // change.
            if (null != JoyStick.Depot.League.MyLeaguePanel.mMyLeaguePanel)
            {
                JoyStick.Depot.League.MyLeaguePanel.mMyLeaguePanel.mOnFocus = false;
                JoyStick.Depot.League.MyLeaguePanel.mMyLeaguePanel.OnLostFocus();
                JoyStick.Depot.League.MyLeaguePanel.mMyLeaguePanel.OnFocus();
            }
            if (null != UIMyRankingGrilObject && UIMyRankingGrilObject.gameObject.activeSelf)
            {
                if (null != JoyStick.Depot.League.MyRanking.mMyRanking)
                {
                    JoyStick.Depot.League.MyRanking.mMyRanking.OnLostFocus();
                    JoyStick.Depot.League.MyRanking.mMyRanking.OnFocus();
                }
            }
        }
    }
}
