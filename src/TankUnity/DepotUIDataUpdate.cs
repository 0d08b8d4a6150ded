/*
 * Keeps a Unity screen in step with player data from the server: name, rank, silver and gold,
 * fuel, battle statistics, badge counters on buttons, and a list of chat lines. Data arrives two
 * ways. At Start, ReadBackUpdata replays the copies that DepotMessage kept in static backups.
 * After Start registers the instance with GameManager, UpdateUI takes MessageObject values of type
 * 1002 and dispatches them on their command number to UpdateDepotUI_* setters, which store values
 * in public fields and push them to NGUI labels and sprites, or to GameInfoUI and ZhanBaoPanelUI
 * when those instances exist. Update polls static state in TankNetDataHolder, ChatMSGData and
 * DepotMessage every frame to redraw badges, flashing buttons, fuel, queued chat lines and
 * deferred panel openings. The static mIns exposes the live instance from Awake until OnDestroy,
 * and s_MessageCacher holds messages that arrive while the object is inactive so that OnEnable can
 * resend the newest one.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections.Generic;


namespace TankUnity
{
    /// <summary>
    /// 配置名称更新的 SC 界面  .   
    /// </summary>
    public class DepotUIDataUpdate : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Set by ConfigVIPUI, together with the vip_up or vip_grey sprite: true when
        /// TankNetDataHolder.sVipLv is above 0, false otherwise.
        /// </summary>
        public bool m_VIP;                         //是否VIP
        public string m_FunctionName;              //函数对象名 
        /// <summary>
        /// Receives ResExp, either from a full TCltRoomSummoner in UpdateDepotUI or from command 31
        /// through UpdateDepotUI_ResExp; the uint is widened to float when it is assigned.
        /// </summary>
        public  float m_FunctionRedSprite;         //设置精灵
        /// <summary>
        /// UpdateDepotUI also copies this value into DepotMessage.UpdateExpUpgrade;
        /// UpdateDepotUI_Level changes this field without touching that copy.
        /// </summary>
        public uint m_Upgrade_Exp;                 //等级崛升最大值；   
        /// <summary>
        /// Read by ConfigRankLogo, which builds the logo sprite name from it and publishes it to
        /// TankNetDataHolder.sCurPlayRank and PlatformManager.SetLevel; a clear resets it to 0.
        /// </summary>
        public uint m_Rank;                        //级别 
        /// <summary>
        /// Last fuel value written to the label. Each frame RefreshOilInfo compares
        /// TankNetDataHolder.sPlayer.Fuel with it and relabels only when the two differ.
        /// </summary>
        public uint m_OilCount;//获取当前坦克的 燃油数 
        /// <summary>
        /// Copied from sOilShopInfo.point in RefreshOilInfo, and only while the shop's remain is
        /// below its total.
        /// </summary>
        public uint m_OilRemain;//获取下一次刷新的时间 
        /// <summary>
        /// Shown by ConfigGoldValue; filled from command 40 or from the gold backup at Start, and
        /// set to 0 by ClearDepotData.
        /// </summary>
        public uint m_GoldValue;           //本地钻石数 
        /// <summary>
        /// Shown by ConfigSiverValue; filled by UpdateDepotUI or command 30, and set to 0 when the
        /// top-left UI is cleared.
        /// </summary>
        public uint m_SiverValue;           //本地黄金数 
        public uint m_SumFightCount;         //总点数 
        public uint m_OneKillCount;           //最大击杀数 
        public uint m_WinningCount;              //胜利数 
        public uint m_KillCount;                   //杀敌数 
        /// <summary>
        /// Parsed from the string SumDamage with uint.Parse. Text that is empty, negative,
        /// non-numeric or above uint.MaxValue throws and is not stored.
        /// </summary>
        public uint m_CountDamage;            //总体输出伤害 
        public uint m_OneDamage;               //最大伤害  
        public uint m_DieCount;                //死亡数量 
        public uint m_MVPCount;              //mvp 数量 
        public uint m_AtkCount;               //攻击数量
        public uint m_AtkokCount;                 //攻击成功数量 
        public string m_Rank_Name;             //级别名称 
        /// <summary>
        /// Set by UpdateDepotUI and by command 36; command 36 also forwards the same string to
        /// GameInfoUI when that panel exists.
        /// </summary>
        public string m_LastFightTime;         //最后一次战斗时间 
        public string m_SummerCreateTime;           //创建时间
        /// <summary>
        /// Recomputed from TankNetDataHolder.GetMaxTankLevel in UpdateDepotUI and on command 26.
        /// </summary>
        public  int m_AllTankMaxLevel;          //坦克最大等级  .  


        

        /// <summary>
        /// 页面静态单件引用   .   
        /// </summary>
        public static DepotUIDataUpdate mIns = null;

        /// <summary>
        /// mRankLabel shows m_Rank_Name through ConfigRankName; mRankLevel and mRankLogo show the
        /// numeric rank and its sprite through ConfigRankLogo.
        /// </summary>
        public UILabel mRankLabel;             // 级别名称 
        public UILabel mRankLevel;                //级别数字 
        public UISprite mRankLogo;  //角色头像 

        /// <summary>
        /// Number of star sprites that UpdateDepotUI_WaitingTime walks. m_LevelStart must have at
        /// least this many entries, or the loop indexes past the end of the array.
        /// </summary>
        public  int m_LevelSize = 7;  //等级星星个数;
        /// <summary>
        /// OnDisable stops and deactivates it. StartJunXianEffect reactivates it and replays it
        /// from time 0 on command 114, but only while this object is active in the hierarchy.
        /// </summary>
        public ParticleSystem m_JunXianSystem;             //军衔特效.  
        public GameObject m_Logo; 
        /// <summary>
        /// Parent of the GuJiShiJianTable and XunZhaoBiSaiTable children. The countdown methods
        /// look these up by name on every tick.
        /// </summary>
        public GameObject m_PiPeiObject;        //匹配UI对象    

        /// <summary>
        /// Seconds left in the matching countdown; WaitingTimeCount lowers it by one each second
        /// and stops the repeat at 0.
        /// </summary>
        public int m_CurWaitingTime;                //当前倒计时  
        /// <summary>
        /// Static, so it outlives this instance. Command 34 restarts the countdown from this value
        /// without a new value from the server.
        /// </summary>
        public static uint m_CurWaitingTimeDefault;  //当前的倒计时默认值    .   
        /// <summary>
        /// Rebuilt from the localized prefix, then "：00:", then the seconds; 25 seconds gives the
        /// prefix followed by "：00:25".
        /// </summary>
        private string m_CurWaitingTimeString;           //倒计时字符串
        private int m_VIPtype;         //情况 显示 

        private bool isBeginRefreshOilTime = false;   //再开始刷新燃油时间  .  

        /// <summary>
        /// Starts at -1 and changes only in SetFuctionCornerTips, which stores the sum of three
        /// social counters in it.
        /// </summary>
        private int mFunctionCornerTipsCount = -1;//功能角标.  


        public GameObject m_OilItemBase;           //底部油量符号   
        /// <summary>
        /// Shows the fuel count when fuel is 6 or more, and a recovery countdown otherwise.
        /// OnDisable empties it.
        /// </summary>
        public UILabel m_OilRefreshTime;           //刷新时间 
        /// <summary>
        /// RefreshOilInfo tints it each frame: a fixed RGB color when sOilShopInfo.remain is 0 or
        /// below, white otherwise.
        /// </summary>
        public UISprite m_OilRefreshAdd;    //增加燃油按钮  

        public GameObject m_TeamObject = null;                 //战队信息激活   

        /// <summary>
        /// Parent whose child named Name holds the player name label; ConfigFunctionNameUI looks
        /// that child up on every call.
        /// </summary>
        public Transform m_FunctionTransform;                    //函数对象
          Transform m_RankTransform;                       //级别
        UILabel m_FunctionName_Label;               //名称Label
        Transform m_Red_Sprite;                    //红色精灵 
        UISprite m_RankSprite;                     //级别精灵  

        /// <summary>
        /// Shows m_OilCount as text, or is emptied when ConfigOilCount clears.
        /// </summary>
        public UILabel m_OilCount_UILabel;                  //油量 
        public UILabel m_GoldValue_UILabel;                  //钻石数量 
        public UILabel m_SiverValue_UILabel;                   //黄金数量 

        /// <summary>
        /// Re-initialized together with DataTankInfo.s_Info on command 41, but only while this
        /// object is active in the hierarchy.
        /// </summary>
        public UITankInfoSimple m_TankInfoSimple;  //简单坦克信息 


        /// <summary>
        /// Latest full TCltRoomSummoner, taken from DepotMessage.BackupData at Start or from
        /// command 16.
        /// </summary>
        PROTO_SUMMONER.TCltRoomSummoner UpdateUIData;          //战场消息数据结构对象;  
        /// <summary>
        /// Copied from DepotMessage.BackupData_Gold at Start; its Gold value goes through
        /// UpdateDepotUI_Gold.
        /// </summary>
        PROTO_GOLD.TSM_GOLD_UPDATE UpdataGoldData = null;                      //主城里面钻石更新    服务端  =》 客户端  .    
        /// <summary>
        /// Filled from DepotMessage.BackupBattlerportData at Start and passed on to ZhanBaoPanelUI
        /// when that panel exists.
        /// </summary>
        PROTO_BATTLEREPORT.TSM_BATTLEREPORT UpdateBattlerportData = null;      // 战报结构体.  

        /// <summary>
        /// Team name backup read at Start; its name goes to UpdateDepotUI_TeamName.
        /// </summary>
        PROTO_CORPS.TSM_CORPS_UPDATE_ALL UpdateTeamData = null;                     // 主城里面战队名称 服务端  =》  客户端  .   
        /// <summary>
        /// Team point backup read at Start. It is applied only when its id equals the local
        /// player's SummonerID.
        /// </summary>
        PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_POINT UpdateTeamPointData = null;       // 主城里面战队积分 服务端  =》  客户端  .   

        public GameObject m_PopChatButton;              //弹出聊天按钮
        public GameObject MessageButton;                //消息按钮
        public GameObject MessageTips;                  //消息提示
        public UISprite messageButtonBG1;               //消息按钮闪烁背景
        /// <summary>
        /// Found lazily as the TweenColor on MessageButton's Background1 child. It is enabled and
        /// disabled together with messageButtonBG1.
        /// </summary>
        private TweenColor msgbgcolor;                  //消息按钮闪烁颜色
        /// <summary>
        /// Static flag. Command 48 raises it when any offline message is unopened and lowers it
        /// when none is; MessageButtonFlash reads it.
        /// </summary>
        public static bool isShowMessagebuttonFlash = false;
        /// <summary>
        /// Raised by command 192. Lowered by command 45, or when MessageTipsFlash runs past its
        /// time limit.
        /// </summary>
        private bool isShowMessageTipsFlash = false;

        /// <summary>
        /// Each corner GameObject below is paired with a label field that is passed to
        /// SetCornerTips. When the passed label is missing, SetCornerTips uses the child named
        /// Label for that call.
        /// </summary>
        public GameObject m_MessageCorner;              //消息中心角标
        private UILabel m_MessageCornerLb;
        public GameObject m_ActivityCorner;             //推荐活动角标
        private UILabel m_ActivityCornerLb;
        public GameObject m_TaskCorner;                 //任务角标
        private UILabel m_TaskCornerLb;
        public GameObject m_SocialCorner1;              //社交角标
        private UILabel m_SocialCornerLb1;
        public GameObject m_RouletteCorner;             //轮盘角标
        private UILabel m_RouletteCornerLb;
        public GameObject m_LeagueObject;               //联盟角标
        private UILabel m_LeagueLabel;
        public GameObject m_TeamChatCorner;             //战队聊天角标
        private UILabel m_TeamChatCornerLb;

        public UILabel m_ModeType;                      //匹配模式
        public UISprite m_BattleLevel;                  //战场等级
        /// <summary>
        /// Must hold at least m_LevelSize sprites. Each one is set to Start or StartBG according to
        /// the tank level.
        /// </summary>
        public UISprite[] m_LevelStart;                 //等级星星
        /// <summary>
        /// Activated when a countdown is shown, if it was inactive.
        /// </summary>
        public GameObject m_BattleLevelObj;             //战场等级对象
        public UILabel mNameLabel;
        public UILabel m_SelfScore;
        private UILabel m_PuTongJiFen;
        private OnZhaoBaoSocialRefresh mOnZhaoBaoSocialRefresh;
        private bool mIsUpdate;
        /// <summary>
        /// Set by UpdateDepotUI and by command 32; after command 32, GameInfoUI.UpdateDepotUI_Exp
        /// is asked to redraw.
        /// </summary>
        public uint m_Exp;                              //经验
        public UISprite mVipSprite;                     //VIP图标
        /// <summary>
        /// Six fuel slots. RefreshOilPoint enables slot i when i is below the player's Fuel.
        /// </summary>
        public UISprite[] mOilItemSprites = new UISprite[6];   //油量格子


        /// <summary>
        /// Static cache for messages that arrive while this object is inactive; command 41 is the
        /// case handled here. ReSendMsg sends only the newest entry and empties the list.
        /// </summary>
        public static System.Collections.Generic.List<MessageObject> s_MessageCacher = new System.Collections.Generic.List<MessageObject>();
        /// <summary>
        /// 重新发送消息  .  
        /// </summary>
        public void ReSendMsg()
        {
            // Only the last cached message is resent and the earlier ones are dropped. With three
            // cached command 41 messages, the third is sent and all three are removed.
            if (s_MessageCacher.Count > 0)
            {
                GameManager.SendMessage(SendType.Send_Game, s_MessageCacher[s_MessageCacher.Count - 1]);
            }
            // Runs whether or not anything was sent, so no entry outlives a ReSendMsg call.
            s_MessageCacher.Clear();
        }
        void Awake()
        {
            // The static reference is set in Awake, ahead of any Start, and OnDestroy sets it back
            // to null; other classes reach this screen through it.
            mIns = this;
            // The chat row pool is fetched once. ShowChatMsg pops rows from it, and RefreshMsglist
            // passes it the message count.
            if (m_MTextMsgPool == null)
            {
                m_MTextMsgPool = PoolManager.Instance().GetPool(PoolIndex.MChatTextMsgItemPool);
            }                        
        }
        void Start()
        {
            // Registers this IUIUpdate with GameManager so that UpdateUI can be called; OnDestroy
            // unregisters it.
            GameManager.RegisterUIUpdateObserver(this);
            // Replays the data DepotMessage backed up, so the labels are filled before the first
            // live message arrives.
            ReadBackUpdata();
            isFirst = true;
            // Runs after the replay so the VIP sprite matches TankNetDataHolder.sVipLv at start;
            // OnEnable and command 110 call it again.
            ConfigVIPUI();   //不能少  .   
        }
        void CheckLeagueGiftState()
        {
            // Requests the league gift state through DepotMessage. Command 321 in UpdateUI takes a
            // TSM_CORPS_RANKING_GIFT_CAN_GET payload to ConfigGiftState.
            DepotMessage.UILeague_GET_RANKING_GIFT_CAN_GET();
        }
        void CheckSelTanks()
        {
            //这段代码是为了死亡之后  ，  再回到 SC 的时候进行检测  .   
            if (TankNetDataHolder.sCheckSelTanks == false && TankNetDataHolder.sSelTanks != null)
            {
                // Polled from Update. CheckCurTank sets sCheckSelTanks to true, so the check does
                // nothing more until that flag goes false again.
                CheckCurTank();
            }            
        }
        void CheckCurTank()
        {
            if (TankNetDataHolder.sCheckSelTanks == false)
            {
                // While sFirstTimeRun is false, the arena tank ID is rechecked, tank 1 is set with
                // true, and the current index is set to that ID; sFirstTimeRun then turns true so
                // later passes take the else branch.
                if (TankNetDataHolder.sFirstTimeRun == false)
                {
                    //在这里检测 既登录的坦克 是不是过期了 过期了 则重新 设置为免费使用的 坦克  .   
                    DataManager.LastEntryArenaTankID = TankNetDataHolder.CheckEntryArenaTankID();

                    DataManager.SetCurTank(1, true);
                    TankNetDataHolder.SetCurTankIndex(DataManager.LastEntryArenaTankID);
                    TankNetDataHolder.sFirstTimeRun = true;
                }
                else
                {
                    // On later passes the selection resets to SetCurTank(1, false) with index 0
                    // instead of restoring the last arena tank.
                    DataManager.SetCurTank(1, false);
                    TankNetDataHolder.SetCurTankIndex(0);
                }
                // Set after either branch, which closes the gate that CheckSelTanks polls.
                TankNetDataHolder.sCheckSelTanks = true;
            }
        }
        void OnEnable()
        {
            //放在这个地方避免  这个消息在子线程中出现 

            Invoke("CheckLeagueGiftState", 0.1f);
            //强制坦克  .   
            DataManager.SetCurTank(1, false);
            // Every enable applies SetCurTank(1, false) and index 0, the same reset that command
            // 46 performs.
            TankNetDataHolder.SetCurTankIndex(0);
            //发送事件
            ReSendMsg();
            // Rebuilds the chat rows from ChatMSGData.m_ChatBroMsgList so that lines received
            // while disabled are shown.
            RefreshMsglist();
            ConfigVIPUI();   //当回到城镇 的时候进来检查.  
        }
        void OnDisable()
        {
            // Stopping here means an effect started by command 114 does not resume on the next
            // enable.
            StopJunXianEffect();
            if (m_OilRefreshTime != null)
            {
                // Emptied so that an old fuel countdown is not visible on re-enable.
                // RefreshOilInfo rewrites it on the next Update once the player and oil shop data
                // exist.
                m_OilRefreshTime.text = string.Empty;
            }
        }
        /// <summary>
        /// Each step is skipped when its DepotMessage backup is null, and the steps run in a fixed
        /// order. Later steps can overwrite fields that earlier ones set, as step 7 does for the
        /// rank from step 1.
        /// </summary>
        void ReadBackUpdata()  //读取存数据  .  
        {
            {
                //  1.   读取 DepotUIDataUpdate
                if (DepotMessage.BackupData != null)
                {
                    // Step 1 keeps the summoner record and refreshes every stat and the top-left
                    // UI through UpdateDepotUI.
                    UpdateUIData = DepotMessage.BackupData;
                    UpdateDepotUI(UpdateUIData);
                }

                //  2.   读取 UpdateUIData_Gold
                if ( DepotMessage.BackupData_Gold != null)
                {
                    UpdataGoldData = DepotMessage.BackupData_Gold ;
                    uint a_Gold = DepotMessage.BackupData_Gold.Gold;

                    UpdateDepotUI_Gold(a_Gold);
                }

                //  3.   读取 UpdateUIData_Team   
                if ( DepotMessage.BackupData_Team != null)
                {
                    UpdateTeamData = DepotMessage.BackupData_Team;
                    UpdateDepotUI_TeamName(UpdateTeamData.name);
                }

                //  4.   读取 UpdateUIData_TeamPoint  
                if ( DepotMessage.BackupData_TeamPoint != null)
                {
                    UpdateTeamPointData = DepotMessage.BackupData_TeamPoint;

                    // Applies the team point only when the backup's id equals the local player's
                    // SummonerID.
                    if (TankNetDataHolder.sPlayer.SummonerID.Equals(UpdateTeamPointData.id))
                    {
                        UpdateDepotUI_TeamPoint(UpdateTeamPointData.point);
                    }
                }

                //  5.   读取战报数据
                if ( DepotMessage.BackupBattlerportData != null)
                {
                    UpdateBattlerportData = DepotMessage.BackupBattlerportData;
                    // Forwarded only when ZhanBaoPanelUI has a live instance; otherwise the backup
                    // is just held in UpdateBattlerportData.
                    if (ZhanBaoPanelUI.mIns)
                    {
                        ZhanBaoPanelUI.mIns.UpdateBattlereportUI(UpdateBattlerportData);
                    }
                }

                //  6.   读取经验数据
                if ( DepotMessage.BackupUpdateEXP != null)
                {
                    // Step 6 writes the experience into the shared player first, then sends it
                    // back through DepotMessage.UIDepotDataUpdate_Exp.
                    TankNetDataHolder.sPlayer.Exp = DepotMessage.BackupUpdateEXP.Exp;
                    DepotMessage.UIDepotDataUpdate_Exp(TankNetDataHolder.sPlayer.Exp);
                }

                //  7. 读取 UpdateUIData_Level.   
                if ( DepotMessage.BackupUpdateLevel != null)
                {
                    // Sends game message 114 before applying the level. UpdateDepotUI_Level then
                    // nulls BackupUpdateLevel, so each level backup is replayed once.
                    DepotMessage.SendGameMessage(114);

                    TankNetDataHolder.sPlayer.Level = DepotMessage.BackupUpdateLevel.Level;
                    TankNetDataHolder.sPlayer.Rank_Name = DepotMessage.BackupUpdateLevel.Rank_Name;
                    TankNetDataHolder.sPlayer.upgrade_exp = DepotMessage.BackupUpdateLevel.upgrade_exp;

                    UpdateDepotUI_Level(TankNetDataHolder.sPlayer);
                }

                //第一次登录  .   
                if (DepotMessage.BackupMessage == 0)
                {
                    // A BackupMessage of 0 leads to role creation. UpdateDepotUI_CreateRole sets
                    // it to -1, so a later Start does not repeat it.
                    UpdateDepotUI_CreateRole();
                }
            }
        }
        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
            PoolManager.ReleaseSinglePool(13);
            // When any of the listed Android channel flags is set, PlatformManager's float frame
            // is closed before the instance reference is cleared.
            if (PlatformManager.ANDROID_UC
                       || PlatformManager.ANDROID_OPPO
                       || PlatformManager.ANDROID_DOWNJOY
                       || PlatformManager.ANDROID_91
                       || PlatformManager.ANDROID_ANZHI
                       || PlatformManager.ANDROID_DK
                       || PlatformManager.ANDROID_LENOVO
                       || PlatformManager.ANDROID_JIFENG
                       || PlatformManager.ANDROID_APP_CHINA
                       || PlatformManager.ANDROID_WDJ
                       || PlatformManager.ANDROID_KUWO
                       || PlatformManager.ANDROID_DUOWAN
                       || PlatformManager.ANDROID_PPS
                       || PlatformManager.ANDROID_JinLi2
                       || PlatformManager.ANDROID_4399
                       || PlatformManager.ANDROID_SY37
                       || PlatformManager.ANDROID_MeiZu
                        || PlatformManager.ANDROID_MP
                        || PlatformManager.ANDROID_ZhangYue
                       )
            {
                PlatformManager.CloseFloatFrame();
            }
            mIns = null ;
        }

        /// <summary>
        /// Shared timer. MessageTipsFlash adds frame time to it, and MessageButtonFlash,
        /// MessageTipsFlash and command 192 reset it to 0.
        /// </summary>
        float time = 0;
        void Update()
        {
            // Rebuilds the chat list whenever more than three rows are placed and the chat base is
            // active.
            DeleteMMsgByCount();
            // Fuel refresh; it returns at once while the player or the oil shop info is null.
            RefreshOilInfo();

            // Each cached corner setter compares a shared counter with its last shown value, so
            // when nothing changed the call costs only a compare.
            SetMessageCornerTips();
            SetActivityCornerTips();
            SetTaskCornerTips();
            SetTeamChatCornerTips();
            SetSocialCornerTips();
            if (ZhanBaoPanelUI.mIns)
            {
                ZhanBaoPanelUI.mIns.ZhanBaoJingYanChange();
            }
            
            SetMessageCornerTips();
            SetActivityCornerTips();
            SetTaskCornerTips();
            SetRouletteCornerTips();
            // The three deferred opens each check shared flags and open their panel once their
            // conditions hold.
            WaitToOpenSeqUI();
            WaitToOpenActivityUI();
            WaitToOpenLeagueRanking();
            CheckSelTanks();

            // These run after the corner setters on purpose: TaskObFlash reads
            // mTaskCornerTipsCount, which SetTaskCornerTips updates, and the social and team chat
            // flashes read the active state that SetCornerTips leaves on their corners.
            TaskObFlash();
            SocialObFlash();
            TeamChatObFlash();

            // Shows at most one queued broadcast chat line per second of accumulated frame time.
            MsgRefresh();

            // Unity reports the Android back button as KeyCode.Escape, so either one exits through
            // PlatformManager.
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                PlatformManager.Exit();
            }            
        }
        public void StopJunXianEffect()
        {
            // The check lets OnDisable run when no effect is assigned.
            if (m_JunXianSystem)
            {
                m_JunXianSystem.Stop();
                m_JunXianSystem.gameObject.SetActive(false);
            }
        }
        public void StartJunXianEffect()
        {
            // Reactivates the object first, rewinds to time 0 and plays with children, so the
            // effect starts from its beginning every time.
            m_JunXianSystem.gameObject.SetActive(true);
            m_JunXianSystem.time = 0;
            m_JunXianSystem.Play(true);
        }
        /// <summary>
        /// 闪烁消息按钮 
        /// </summary>
        public void MessageButtonFlash()
        {
            // While the static flag is set, the Background1 sprite and its TweenColor are fetched
            // lazily from MessageButton and both are enabled. They stay enabled until command 45
            // turns them off.
            if (isShowMessagebuttonFlash)
            {
                if (MessageButton)
                {
                    if (!messageButtonBG1)
                    {
                        messageButtonBG1 = MessageButton.transform.FindChild("Background1").GetComponent<UISprite>();
                    }
                    messageButtonBG1.enabled = true;
                    if (!msgbgcolor)
                    {
                        msgbgcolor = messageButtonBG1.GetComponent<TweenColor>();
                    }
                    msgbgcolor.enabled = true;
                }
            }
            else
            {
                // When not flashing, only the shared timer is reset; the sprite and the tween are
                // left as they are.
                time = 0;
            }           
        }
        /// <summary>
        /// 闪烁消息提示 
        /// </summary>
        public void MessageTipsFlash(int maxTime)
        {
            // Shows MessageTips and adds frame time to the shared timer; once the timer exceeds
            // maxTime, the tip hides and the flag drops. With maxTime 3 and frames of 0.5 seconds,
            // the seventh call brings the timer to 3.5 and hides the tip.
            if (isShowMessageTipsFlash)
            {
                if (MessageTips)
                {
                    if(!MessageTips.activeSelf)
                    {
                        MessageTips.SetActive(true);
                    }
                    time += GameManager.GetDeltaTime();
                    if (time > maxTime)
                    {
                        MessageTips.SetActive(false);
                        isShowMessageTipsFlash = false;
                    }
                }
                
            }
            else
            {
                // Outside a flash, the timer is set to 0 and the tip is hidden if it is showing.
                time = 0;
                if (MessageTips.activeSelf)
                {
                    MessageTips.SetActive(false);
                }
            }
        }
        //消息更新委托 
        public void UpdateUI(MessageObject Msg)
        {
            {
                // Only type 1002 is handled, and the command number picks the branch. Each branch
                // casts mObj to the type its command carries, so a payload of another type throws
                // InvalidCastException.
                if (Msg.mType == 1002)
                {
                    if (Msg.mCmd == 16)
                    {
                        // Command 16 replaces the stored summoner record and refreshes every stat
                        // and the top-left UI.
                        UpdateUIData = (PROTO_SUMMONER.TCltRoomSummoner)Msg.mObj;
                        UpdateDepotUI(UpdateUIData);
                    }
                    else if (Msg.mCmd == 21)
                    {
                        //停止倒计时  
                        WaitingTimeCountStop();
                    }
                    else if (Msg.mCmd == 22)
                    {
                        // The payload is unboxed to int; 0, 1 and 2 select a logo sprite in
                        // ChangeLogo, and other values change nothing.
                        int a_Logo = (int)Msg.mObj;
                        ChangeLogo(a_Logo);
                    }
                    else if (Msg.mCmd == 23)
                    {
                        if (ZhanBaoPanelUI.mIns)
                        {
                            int a_ID = (int)Msg.mObj;
                            ZhanBaoPanelUI.mIns.UpdateBattleReportPersonInfo(a_ID);
                            ZhanBaoPanelUI.mIns.UpdateDepot_DataUpdate_ZhanBaoGeRenInfo();
                        }

                    }
                    else if (Msg.mCmd == 24)
                    {
                        if (ZhanBaoPanelUI.mIns)
                        {
                            ZhanBaoPanelUI.mIns.UpdateDepot_DataUpdate_ZhanBaoPaiHangInfo();
                        }
                        if (JoyStick.JSHub.sEnableJs)
                        {
                            // With joystick support on, the battle report list panel is found by
                            // its full path under the 2D UI root and refreshed, so this depends on
                            // that exact hierarchy.
                            JoyStick.Function.ZhanBaoListPanel a_Panel = GameObject.Find("UI Root (2D)/Camera/ZhanBaoPanel/ZhanBaoList").GetComponent<JoyStick.Function.ZhanBaoListPanel>();
                            a_Panel.SetValue();
                        }

                    }
                    else if (Msg.mCmd == 25)
                    {
                        // Command 25 blanks the name, rank logo, rank name, fuel, silver and gold,
                        // and resets their fields.
                        ClearDepotData();

                    }
                    else if (Msg.mCmd == 47)
                    {
                        UpdateScore((int)Msg.mObj);
                    }
                    else if (Msg.mCmd == 26)
                    {
                        // Command 26 recomputes the maximum tank level and asks GameInfoUI, when
                        // present, to redraw it.
                        m_AllTankMaxLevel = TankNetDataHolder.GetMaxTankLevel();
                        if (GameInfoUI.mIns)
                        {
                            GameInfoUI.mIns.UpdateDepotUI_YanFaDengJi();
                        }
                    }
                    else if (Msg.mCmd == 110)
                    {
                        ConfigVIPUI();
                    }
                    else if (Msg.mCmd == 116)
                    {
                    }
                    else if (Msg.mCmd == 114)
                    {
                        //开启军衔升级的特效 
                        if (gameObject.activeInHierarchy)
                        {
                            StartJunXianEffect();
                        }

                    }
                    else if (Msg.mCmd == 18)
                    {
                        // Command 18 sets rank, rank name and upgrade experience, then redraws the
                        // rank and the experience displays.
                        UpdateDepotUI_Level((PROTO_SUMMONER.TCltRoomSummoner)Msg.mObj);
                    }
                    else if (Msg.mCmd == 19)
                    {
                        // Command 19 starts a matching countdown from the given seconds; command
                        // 34 restarts it from the value kept in m_CurWaitingTimeDefault.
                        UpdateDepotUI_WaitingTime((uint)Msg.mObj);
                    }
                    else if (Msg.mCmd == 35)
                    {

                    }
                    else if (Msg.mCmd == 30)
                    {
                        UpdateDepotUI_Silver((uint)Msg.mObj);
                    }
                    else if (Msg.mCmd == 27)
                    {
                        UpdateDepotUI_SumFightCount((PROTO_SUMMONER.TCltRoomSummoner)Msg.mObj);

                    }
                    else if (Msg.mCmd == 28)
                    {
                        UpdateDepotUI_KillCount((PROTO_SUMMONER.TCltRoomSummoner)Msg.mObj);
                    }
                    else if (Msg.mCmd == 29)
                    {
                        UpdateDepotUI_DAMAGE((PROTO_SUMMONER.TCltRoomSummoner)Msg.mObj);
                    }
                    else if (Msg.mCmd == 31)
                    {
                        UpdateDepotUI_ResExp((uint)Msg.mObj);
                    }
                    else if (Msg.mCmd == 32)
                    {
                        // Command 32 stores the new experience, then lets GameInfoUI redraw if it
                        // exists.
                        m_Exp = (uint)Msg.mObj;
                        if (GameInfoUI.mIns)
                        {
                            GameInfoUI.mIns.UpdateDepotUI_Exp();
                        }
                    }
                    else if (Msg.mCmd == 36)
                    {
                        m_LastFightTime = (string)Msg.mObj;
                        if (GameInfoUI.mIns)
                        {
                            string a_LastFightTime = (string)Msg.mObj;
                            GameInfoUI.mIns.UpdateDepotUI_LastFightTime(a_LastFightTime);
                        }
                    }
                    else if (Msg.mCmd == 37)
                    {
                        UpdateDepotUI_DieCount((uint)Msg.mObj);
                    }
                    else if (Msg.mCmd == 38)
                    {
                        UpdateDepotUI_AtkCount((uint)Msg.mObj);
                    }
                    else if (Msg.mCmd == 34)
                    {
                        UpdateDepotUI_WaitingTime(m_CurWaitingTimeDefault);
                    }
                    else if (Msg.mCmd == 39)
                    {
                        UpdateDepotUI_AtkOkCount((uint)Msg.mObj);
                    }
                    else if (Msg.mCmd == 40)
                    {
                        UpdateDepotUI_Gold((uint)Msg.mObj);
                    }
                    else if (Msg.mCmd == 17)
                    {
                        UpdateDepotUI_CreateRole();
                    }
                    else if (Msg.mCmd == 41)
                    {
                        // While inactive, the message is cached instead of applied, and OnEnable
                        // resends the newest cached message through ReSendMsg.
                        if (gameObject.activeInHierarchy)
                        {
                            //调用简单战车信息的 数据更新
                            DataTankInfo.s_Info.Init();
                            m_TankInfoSimple.Init();
                        }
                        else
                        {
                            s_MessageCacher.Add(Msg);
                        }
                    }

                    // 消息机制 .  
                    else if (Msg.mCmd == 49)
                    {
                        // Command 49 rebuilds the chat list only while this object is active and
                        // the TSM_CHAT payload is null.
                        if (transform.gameObject.activeSelf)
                        {
                            PROTO_CHAT.TSM_CHAT a_Chat = (PROTO_CHAT.TSM_CHAT)Msg.mObj;
                            if (a_Chat == null)
                            {
                                RefreshMsglist();
                            }
                        }
                    }
                    else if (Msg.mCmd == 48)
                    {
                        if (transform.gameObject.activeSelf)
                        {
                            bool isExistNew = false;
                            // Stops at the first offline message whose isopen is false. If one
                            // exists, the message sound plays with true and the button flashes;
                            // otherwise it plays with false and the flash flag drops.
                            for (int i = 0; i < TankNetDataHolder.sOfflineMsg.Count; i++)
                            {
                                if (TankNetDataHolder.sOfflineMsg[i].isopen == false)
                                {
                                    isExistNew = true;
                                    AudioCommon.PlayMessage(true);
                                    break;
                                }
                            }
                            if (!isExistNew)
                            {
                                AudioCommon.PlayMessage(false);
                                isShowMessagebuttonFlash = false;
                            }
                            else
                            {
                                isShowMessagebuttonFlash = true;
                                MessageButtonFlash();
                            }
                        }                       
                    }
                    else if (Msg.mCmd == 192)
                    {
                        // Command 192 starts a tip flash by raising the flag and setting the
                        // shared timer to 0, so MessageTipsFlash counts from zero.
                        AudioCommon.PlayMessage(true);

                        isShowMessageTipsFlash = true;
                        time = 0;
                    }
                    else if (Msg.mCmd == 45)
                    {
                        AudioCommon.PlayMessage(false);

                        isShowMessageTipsFlash = false;
                        // Resolves the button background and its tween lazily, the same way
                        // MessageButtonFlash does, and then turns both off to end the flash.
                        if (!messageButtonBG1)
                        {
                            messageButtonBG1 = MessageButton.transform.FindChild("Background1").GetComponent<UISprite>();
                        }
                        if (!msgbgcolor)
                        {
                            msgbgcolor = messageButtonBG1.GetComponent<TweenColor>();
                        }
                        messageButtonBG1.enabled = false;
                        msgbgcolor.enabled = false;

                        // Passes the whole offline message list on as game message 179.
                        DepotMessage.SendGameMessage(179, TankNetDataHolder.sOfflineMsg);

                    }
                    // 消息机制 .  
                    else if (Msg.mCmd == 205)
                    {
                        PROTO_BATTLEREPORT.TSM_BATTLEREPORT a_Battlerport = (PROTO_BATTLEREPORT.TSM_BATTLEREPORT)Msg.mObj;

                        if (ZhanBaoPanelUI.mIns)
                        {
                            ZhanBaoPanelUI.mIns.UpdateBattlereportUI(a_Battlerport);
                        }
                    }
                    else if (Msg.mCmd == 113)  //自动开启  .未开启可以开启成功. 
                    {
                        // Returns from UpdateUI altogether when there is no award data, so nothing
                        // after this check runs for the message.
                        if (DepotMessage.sAwardData == null)
                        {
                            return;
                        }
                        PanelUIController.GetUI().GoToPanelUI(PanelUI.SeqLoginUI_21, true);
                        DepotMessage.SendGameMessage(207);  //更新打开界面的参数 .  
                    }
                    else if (Msg.mCmd == 121)
                    {
                        RefreshOilInfo();
                    }
                    else if (Msg.mCmd == 122)
                    {
                        SetMessageCornerTips();
                    }
                    else if (Msg.mCmd == 124)
                    {
                        SetActivityCornerTips();
                    }
                    else if (Msg.mCmd == 123)
                    {
                        SetTaskCornerTips();
                    }
                    else if (Msg.mCmd == 125)                        //获得活动对象
                    {
                        //开启活动所需参数 sId >:ID   sType :开启活动来源方式 


                        //消息第一次主动访问   为 -1  .  
                        if ((int)Msg.mObj != -1 || TankNetDataHolder.sActivityOpen || TankNetDataHolder.sAcvivityOpenByVip || TankNetDataHolder.sActivityOpenByShouchong || TankNetDataHolder.sActivityOpenByLuck)
                        {
                            // This point is reached when the payload is not -1 or a flag is set.
                            // With any open flag set, the activity panel opens now. With no flag
                            // and a payload other than -1, the id is stored for
                            // WaitToOpenActivityUI. With -1 and no flag, the outer else queues the
                            // league ranking open instead.
                            if (TankNetDataHolder.sActivityOpen || TankNetDataHolder.sAcvivityOpenByVip || TankNetDataHolder.sActivityOpenByShouchong || TankNetDataHolder.sActivityOpenByLuck)
                            {
                                PanelUIController.GetUI().GoToPanelUI(PanelUI.ActivityUI_4, true);
                                OpenActivityData d_OpenActivityData = new OpenActivityData();

                                // Only one source flag is used per message, checked in the order
                                // VIP, Shouchong, Luck, and sActivityOpen is cleared in every
                                // case. With the VIP and Luck flags both set, this call sends sId
                                // 1 and sType 2 and leaves the Luck flag for a later command 125.
                                if (TankNetDataHolder.sAcvivityOpenByVip)
                                {
                                    d_OpenActivityData.sId = 1;  //Vip Id 
                                    d_OpenActivityData.sType = 2;

                                    TankNetDataHolder.sAcvivityOpenByVip = false;
                                }
                                else if (TankNetDataHolder.sActivityOpenByShouchong)
                                {
                                    d_OpenActivityData.sId = 1;  //front 充值 
                                    d_OpenActivityData.sType = 1;

                                    TankNetDataHolder.sActivityOpenByShouchong = false;
                                }
                                else if (TankNetDataHolder.sActivityOpenByLuck)
                                {
                                    //服务器进行处理  .   
                                    PROTO_ROULETTE.TCM_ROULETTE tType = new PROTO_ROULETTE.TCM_ROULETTE();
                                    // The Luck source sends a roulette request to the activity
                                    // manager over the depot channel instead of filling
                                    // d_OpenActivityData's fields.
                                    tType.etype = PROTO_ROULETTE.ERouletteType.EROULETTE_LUCK;
                                    MessageObject tMsg = new MessageObject();
                                    tMsg.mType = (int)MessageDefineManager.ManagerName.MANAGER_ACTIVITYUI;
                                    tMsg.mCmd = (int)MessageDefineManager.RouletteCommand.MSG_GET_ROULETTE;
                                    tMsg.mObj = tType;
                                    GameManager.SendMessage(SendType.Send_Depot, tMsg);

                                    TankNetDataHolder.sActivityOpenByLuck = false;
                                }
                                else
                                {
                                    d_OpenActivityData.sType = 0;
                                    d_OpenActivityData.sId = 0;
                                }

                                TankNetDataHolder.sActivityOpen = false;
                                //回到调用数据 .  
                                DepotMessage.SendGameMessage(220, d_OpenActivityData);
                            }
                            else
                            {
                                // The deferred open is armed only while the parent object is
                                // active, but the id and type are stored either way.
                                if (transform.parent.gameObject.activeSelf)
                                {
                                    TankNetDataHolder.sWaitToOpenActivity = true;
                                }

                                // Convert.ToUInt32 throws OverflowException for a negative
                                // payload.
                                TankNetDataHolder.sActivityData.sId = System.Convert.ToUInt32(Msg.mObj);
                                TankNetDataHolder.sActivityData.sType = 5;
                            }
                        }
                        else
                        {
                            // With payload -1 and no open flag, only the league ranking wait flag
                            // is raised; WaitToOpenLeagueRanking acts on it in Update.
                            TankNetDataHolder.sWaitToOpenLeagueRanking = true;
                        }

                    }
                    else if (Msg.mCmd == 126)
                    {
                        // The OilPanel child of the grandparent is looked up once and cached in
                        // m_OilUI; the panel is then shown and this screen's parent is hidden.
                        if (m_OilUI == null)
                        {
                            m_OilUI = transform.parent.parent.FindChild("OilPanel");
                        }

                        m_OilUI.gameObject.SetActive(true);
                        transform.parent.gameObject.SetActive(false);
                    }
                    // 更换名称  
                    else if (Msg.mCmd == 54)
                    {
                        // The new name is stored in this field, in TankNetDataHolder.sPlayer.Name
                        // and in GameInfoUI, and then written to the Name label.
                        m_FunctionName = (Msg.mObj).ToString();

                        TankNetDataHolder.sPlayer.Name = m_FunctionName;

                        if (GameInfoUI.mIns)
                        {
                            GameInfoUI.mIns.UpdateMingChengLable(m_FunctionName);
                        }
                        ConfigFunctionNameUI(false);
                    }
                    else if (Msg.mCmd == 295)
                    {
                        if (LeagueUIPanel.s_LeagueUIPanel != null)
                        {
                            LeagueUIPanel.s_LeagueUIPanel.Show();
                        }
                        else
                        {
                            Debug.Log("  **** League Panel Is Null .  DepotUIDataUpdate.CS  Line:756   ****");
                        }
                    }
                    else if (Msg.mCmd == 233)
                    {
                        SetRouletteCornerTips();
                    }
                    else if (Msg.mCmd == 321)
                    {
                        // Command 321 acts only on a non-null TSM_CORPS_RANKING_GIFT_CAN_GET
                        // payload and ignores any other payload.
                        if (Msg.mObj != null)
                        {
                            if (Msg.mObj is PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT_CAN_GET)
                            {
                                PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT_CAN_GET mData = (PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT_CAN_GET)Msg.mObj;
                                ConfigGiftState(mData);
                            }
                        }
                    }
                    else if (Msg.mCmd == 46)
                    {
                        //放弃匹配，所有已选坦克清除  .   
                        DataManager.SetCurTank(1, false);
                        // Command 46 applies the same SetCurTank(1, false) and index 0 reset that
                        // OnEnable does.
                        TankNetDataHolder.SetCurTankIndex(0);
                    }
                    else if (Msg.mCmd == 335)
                    {
                        DepotMessage.SendGameMessage(331);
                    }


                }
            }
    }
        void ConfigGiftState(PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT_CAN_GET mData)            //战队礼包标记   
        {
            // The badge count starts at 0 and each of the two outer conditions adds at most one,
            // so it ends at 0, 1 or 2. It reaches SetLeagueCornerTips even when mData is null, and
            // a count of 0 hides the badge.
            int mIconNum = 0;

            if (mData != null)
            {
                if (mData.stage != 0 && mData.player_gift_state == 1) // 有战队战况不显示（有战队战况 是 0  没显示为 1  ）
                {
                    mIconNum++;
                }

                // With TeamPanelController.sData present, corps_state 0 and corps_gift_state 1,
                // one is added whichever rank branch matches. For example, rank_corps 25 together
                // with a stage above 0 and player_gift_state 1 gives a count of 2.
                if (TeamPanelController.sData != null && mData.corps_state == 0 && mData.corps_gift_state == 1)   
                {
                    if (mData.rank_corps == 0) //战况 0 战队 0 名 （以前没有任何领取记录）
                    {
                        mIconNum++;
                    }
                    else if (mData.rank_corps > 20)
                    {
                        mIconNum++;              //变化状态   以前领取过 , 战况 20 名 做显示处理，20越界了做显示处理
                    }
                    else if (mData.count < TeamPanelTotalController.sConfig.limit_count || mData.member_point == 0)
                    {
                        mIconNum++;
                    }
                    else
                    {
                        mIconNum++;
                    }



                }          //有战队时  且 战队礼包状态是 0 激活状态 .  


            }
            SetLeagueCornerTips(mIconNum);

        }

        private void UpdateScore(int mScore)
        {
            // The score label is found by a fixed path under the grandparent; if either the
            // transform or its UILabel is missing, the score is not shown.
            Transform t_Label = transform.parent.parent.FindChild("GamerInfoPanel/Contents/ZhanJiObject/ZhanJiLable");
            if(t_Label != null)
            {
                UILabel t_ScoreLabel = t_Label.GetComponent<UILabel>();
                if(t_ScoreLabel != null)
                {
                    t_ScoreLabel.text = mScore.ToString();
                }
            }           
        }

        //等待 关闭界面之后再开启界面  .   
        private void WaitToOpenActivityUI()
        {
            // Each early return leaves sWaitToOpenActivity set, so the open is tried again every
            // frame. It goes ahead once base info is handled, no sequential login is pending, and
            // the guide status is neither 1 nor 2.
            if (TankNetDataHolder.sWaitToOpenActivity)
            {
                if (!TankNetDataHolder.sIsFinishHandleBaseInfo)
                {
                    return;
                }

                if (DepotMessage.isSeqLogin)
                {
                    return;
                }

                if (TankNetDataHolder.sHaveGuideStatus == 1 || TankNetDataHolder.sHaveGuideStatus == 2)
                {
                    return;
                }

                {
                    // Before opening, the task panel's auto-show counter is bumped, the guide
                    // status is set to 0, and both the wait flag and the base-info flag are
                    // cleared, so this block runs once per request.
                    TaskUIPanel.sTaskUIPanel.SetOtherUIAutoShowCountJia();  //打开特征界面进行显示  .   
                    TankNetDataHolder.sHaveGuideStatus = 0;

                    TankNetDataHolder.sWaitToOpenActivity = false;
                    TankNetDataHolder.sIsFinishHandleBaseInfo = false;
                    PanelUIController.GetUI().GoToPanelUI(PanelUI.ActivityUI_4, true);     //打开活动界面  .   
                    // Sends the id and type stored by command 125 to the activity panel as game
                    // message 220.
                    DepotMessage.SendGameMessage(220, TankNetDataHolder.sActivityData);     //参数传递给活动界面
                }
            }

        }

        //等待 关闭界面之后再开启界面  .   
        private void WaitToOpenLeagueRanking()
        {
            // Runs only while sFirsyOpenLeagueRanking is 0, and both branches below set it to -1.
            // The league panel is therefore considered at most once until the value returns to 0.
            if (TankNetDataHolder.sFirsyOpenLeagueRanking == 0)       //-1   逻辑上没有进FN
            {
                if (!TankNetDataHolder.sWaitToOpenLeagueRanking)
                {
                    return;
                }

                if (TankNetDataHolder.sHaveGuideStatus == 0)    //0 有未完成新手引导记录  逻辑   1  完成  .
                {
                    TaskUIPanel.sTaskUIPanel.SetOtherUIAutoShowCountJia();
                    TankNetDataHolder.sWaitToOpenLeagueRanking = false;
                    TankNetDataHolder.sFirsyOpenLeagueRanking = -1;

                    // The daily league panel opens only when GlobalNetDataHolder.sRoomCodeVersion
                    // equals neither of the two listed strings.
                    if (!GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") && !GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.3"))
                    {
                        //回到调用数据 .  
                        DepotMessage.UI_League_Ranking_EveryDay_OpenLeaguePanel();
                    }
                }
                else
                {
                    // Any other guide status drops the request without opening the panel.
                    TankNetDataHolder.sWaitToOpenLeagueRanking = false;
                    TankNetDataHolder.sFirsyOpenLeagueRanking = -1;
                }

            }

        }

        //等待 序列登录 界面弹出 
        private void WaitToOpenSeqUI()
        {
            // Needs a player with a non-empty name before the sequential login award panel can be
            // shown.
            if (TankNetDataHolder.sPlayer != null && !string.IsNullOrEmpty(TankNetDataHolder.sPlayer.Name))
            {
                if (DepotMessage.isSeqLogin)
                {
                    // Waits for award data. The open repeats on every frame while isSeqLogin stays
                    // true and sAwardData is set, because neither is changed here.
                    if (DepotMessage.sAwardData == null)
                    {
                        return;
                    }
                    TaskUIPanel.sTaskUIPanel.SetOtherUIAutoShowCountJia();  //打开特征界面进行显示  .   
                    PanelUIController.GetUI().GoToPanelUI(PanelUI.SeqLoginUI_21, true);
                    DepotMessage.SendGameMessage(207);  //更新打开界面的参数 .  
                }
            }

        }

        //设置消息中心角标    
        private int mMessageCornerTipsCount = 0;
        private void SetMessageCornerTips()
        {
            // Does nothing while the shared count equals the last one shown. The cache starts at
            // 0, so a shared count of 0 does not reach SetCornerTips and the badge keeps its state
            // from the scene.
            if (TankNetDataHolder.sMessageCornertipsCount == mMessageCornerTipsCount)
            {
                return;
            }
            mMessageCornerTipsCount = TankNetDataHolder.sMessageCornertipsCount;
            SetCornerTips(m_MessageCorner, m_MessageCornerLb, TankNetDataHolder.sMessageCornertipsCount);
        }

        //设置推荐活动角标        
        private int mActivityCornerTipsCount = 0;
        private void SetActivityCornerTips()
        {
            if (TankNetDataHolder.sActivityCornertipsCount == mActivityCornerTipsCount)
            {
                return;
            }
            // Same caching rule as the message corner, applied to the activity count.
            mActivityCornerTipsCount = TankNetDataHolder.sActivityCornertipsCount;
            SetCornerTips(m_ActivityCorner, m_ActivityCornerLb, TankNetDataHolder.sActivityCornertipsCount);
        }

        //设置轮盘标记
        private void SetRouletteCornerTips()
        {
            // No cache here: the roulette badge is rewritten every frame from
            // OnClickLotteryButton.mLotteryTemis.
            SetCornerTips(m_RouletteCorner, m_RouletteCornerLb, OnClickLotteryButton.mLotteryTemis);
        }

        //设置联盟标记
        private void SetLeagueCornerTips(int m_Times)
        {
            // The league badge has no cache; ConfigGiftState passes its computed count straight
            // in.
            SetCornerTips(m_LeagueObject, m_LeagueLabel, m_Times);
        }

        //设置任务角标
        private int mTaskCornerTipsCount = 0;
        private void SetTaskCornerTips()
        {
            // Does nothing until task data exists. When the count changes, it also tells the task
            // panel to auto-show, caches the count and redraws the badge.
            if (TankNetDataHolder.sTaskType == null)
            {
                return;
            }
            if (TankNetDataHolder.sTaskCornertipsCount == mTaskCornerTipsCount)
            {
                return;
            }
            TaskUIPanel.sTaskUIPanel.SetAutoShow(true);
            mTaskCornerTipsCount = TankNetDataHolder.sTaskCornertipsCount;
            SetCornerTips(m_TaskCorner, m_TaskCornerLb, TankNetDataHolder.sTaskCornertipsCount);
        }

        //设置战队信息  .  军团  .  
        private int mTeamChatCornerTips = 0;
        private void SetTeamChatCornerTips()
        {


            // Needs both the team chat panel instance and the chat data list before comparing
            // TankNetDataHolder.mTeamChatCount with the cached value.
            if (null == TeamChatPanel.sTeamPanel)
            {
                return;
            }

            if (TankNetDataHolder.sChatDataList == null)
            {
                return;
            }
            if (TankNetDataHolder.mTeamChatCount == mTeamChatCornerTips)
            {
                return;
            }
            mTeamChatCornerTips = TankNetDataHolder.mTeamChatCount;
            SetCornerTips(m_TeamChatCorner, m_TeamChatCornerLb, mTeamChatCornerTips);
        }

        private UISprite mTaskBg1;
        private TweenColor mTaskBgcolor;
        private UILabel m_FuncionCornerLb;
        private int mIFunctionCorner;
        private void TaskObFlash()
        {
            if (TankNetDataHolder.sTaskType == null)
            {
                return;
            }
            // The Task1 sprite beside the task corner and its TweenColor are found once and
            // cached. Both are enabled while the cached task count is above 0 and disabled
            // otherwise.
            if (!mTaskBg1)
            {
                mTaskBg1 = m_TaskCorner.transform.parent.FindChild("Task1").GetComponent<UISprite>();
            }
            if (!mTaskBgcolor)
            {
                mTaskBgcolor = mTaskBg1.GetComponent<TweenColor>();
            }
            if (mTaskCornerTipsCount > 0)
            {
                {
                    mTaskBg1.enabled = true;
                    mTaskBgcolor.enabled = true;
                }
            }
            else
            {
                if (mTaskBg1.enabled)
                {
                    mTaskBg1.enabled = false;
                }
                if (mTaskBgcolor.enabled)
                {
                    mTaskBgcolor.enabled = false;
                }
            }
        }
        private UISprite mTeamChatBg1;
        private TweenColor mTeamChatBgcolor;
        private void TeamChatObFlash()
        {
            // Same lazy lookup as TaskObFlash, using the Zhandui_chat1 sibling. The flash follows
            // whether SetCornerTips left the team chat corner active.
            if (!mTeamChatBg1)
            {
                mTeamChatBg1 = m_TeamChatCorner.transform.parent.FindChild("Zhandui_chat1").GetComponent<UISprite>();
            }
            if (!mTeamChatBgcolor)
            {
                mTeamChatBgcolor = mTeamChatBg1.GetComponent<TweenColor>();
            }


            if (m_TeamChatCorner && m_TeamChatCorner.activeSelf)
            {
                {
                    mTeamChatBg1.enabled = true;
                    mTeamChatBgcolor.enabled = true;
                }
            }
            else
            {
                if (mTeamChatBg1.enabled)
                {
                    mTeamChatBg1.enabled = false;
                }
                if (mTeamChatBgcolor.enabled)
                {
                    mTeamChatBgcolor.enabled = false;
                }
            }
        }

        private UISprite mSocialBg1;
        private TweenColor mSocialBgcolor;
        private void SocialObFlash()
        {
            // Same lazy lookup, using the Friend1 sibling. The flash follows the active state of
            // the social corner.
            if (!mSocialBg1)
            {
                mSocialBg1 = m_SocialCorner1.transform.parent.FindChild("Friend1").GetComponent<UISprite>();
            }
            if (!mSocialBgcolor)
            {
                mSocialBgcolor = mSocialBg1.GetComponent<TweenColor>();
            }


            if (m_SocialCorner1 && m_SocialCorner1.activeSelf)
            {
                {
                    mSocialBg1.enabled = true;
                    mSocialBgcolor.enabled = true;
                }
            }
            else
            {
                if (mSocialBg1.enabled)
                {
                    mSocialBg1.enabled = false;
                }
                if (mSocialBgcolor.enabled)
                {
                    mSocialBgcolor.enabled = false;
                }
            }
        }
        private void SetZhaomuCornerTips()
        {

        }

        private void SetFuctionCornerTips()
        {
            // Sum of the friend chat copies (0 when that list is null),
            // TeamPanelController.sChatCount and the offline social count. For example, 2 friend
            // messages, 1 team chat and 3 offline messages give 6.
            int mIOffLineMsg = TankNetDataHolder.GetSocialOffLineCount();

            if (TankNetDataHolder.sFriendCopyChatMsgList == null)
            {
                mIFunctionCorner = 0;
            }
            else
            {
                mIFunctionCorner = TankNetDataHolder.sFriendCopyChatMsgList.Count;
            }
            mFunctionCornerTipsCount = mIFunctionCorner + TeamPanelController.sChatCount + mIOffLineMsg;
        }

        private int mSocialCornerTips = 0;    //社交界面 弹出

        private void SetSocialCornerTips()
        {

            // The badge value is the offline social count, plus the friend chat copy count when
            // that list exists. It is pushed to SetCornerTips only when it differs from the cached
            // total.
            if (TankNetDataHolder.sFriendCopyChatMsgList == null)
            {
                int mIOffLineMsg = TankNetDataHolder.GetSocialOffLineCount();
                if (mIOffLineMsg != mSocialCornerTips)
                {
                    mSocialCornerTips = mIOffLineMsg;
                    SetCornerTips(m_SocialCorner1, m_SocialCornerLb1, mSocialCornerTips);
                }
            }
            else
            {
                int mIOffLineMsg = TankNetDataHolder.GetSocialOffLineCount();
                if (TankNetDataHolder.sFriendCopyChatMsgList.Count + mIOffLineMsg != mSocialCornerTips)
                {
                    mSocialCornerTips = TankNetDataHolder.sFriendCopyChatMsgList.Count + mIOffLineMsg;
                    SetCornerTips(m_SocialCorner1, m_SocialCornerLb1, mSocialCornerTips);
                }
            }

        }

        //设置角标公共方法   .  
        void SetCornerTips(GameObject tCornerObject, UILabel tCornerLabel, int num)           //主界面上所有括号都调用这里  .  
        {
            // A missing corner object ends the call. A missing label is replaced by the child
            // named Label, for this call only.
            if (!tCornerObject)
            {
                return;
            }

            if (!tCornerLabel)
            {
                tCornerLabel = tCornerObject.transform.FindChild("Label").GetComponent<UILabel>();
            }

            // Positive counts show the badge: values below 99 print as they are, and 99 or more
            // print 99+, so 98 shows 98 and 99 shows 99+. A zero or negative count hides the badge
            // and blanks its label.
            if (num > 0)
            {
                {
                    tCornerObject.SetActive(true);
                    tCornerLabel.text = num < 99 ? num + "" : "99+";
                }
            }
            else
            {
                tCornerObject.SetActive(false);
                tCornerLabel.text = string.Empty;
            }

        }

        /// <summary>
        /// Same as the three-argument form, except that a count of 0 or less with t true keeps the
        /// badge visible with an empty label.
        /// </summary>
        void SetCornerTips(GameObject tCornerObject, UILabel tCornerLabel, int num, bool t)
        {
            if (!tCornerObject)
            {
                return;
            }

            if (!tCornerLabel)
            {
                tCornerLabel = tCornerObject.transform.FindChild("Label").GetComponent<UILabel>();
            }

            if (num > 0)
            {
                {
                    tCornerObject.SetActive(true);
                    tCornerLabel.text = num < 99 ? num + "" : "99+";
                }
            }
            else if (t)
            {
                tCornerObject.SetActive(true);
                tCornerLabel.text = string.Empty;
            }
            else
            {
                tCornerObject.SetActive(false);
                tCornerLabel.text = string.Empty;
            }

        }
        #region  聊天信息
        //任务刷新 消息  .   聊天重置消息 .   
        ///当消息数据更新的时候调用的方法  .  
        void RefreshMsglist()
        {
            // Resets the row counter, the vertical offset and the row index so that the list is
            // laid out again from the top.
            curMsgTotalLines = 0;
            mITotalOffHeight = 0;
            mMsgCount = 0;
            //任务刷新计数
            if (m_MTextMsgPool != null)
            {             
                // Passes the pool the number of broadcast messages before they are shown again.
                m_MTextMsgPool.NPut(ChatMSGData.m_ChatBroMsgList.Count);
            }

            //消息显示列表
            foreach (ChatMsg msg in ChatMSGData.m_ChatBroMsgList)
            {
                // Messages are shown in list order, so each row name takes the running mMsgCount.
                ShowChatMsg(msg);
                //消息计数
                mMsgCount++;
            }
            // The pending queue is emptied because the full list was just shown; otherwise
            // MsgRefresh would add those lines again, one per second.
            if (ChatMSGData.m_CopyChatBroMsgList != null)
            {
                ChatMSGData.m_CopyChatBroMsgList.Clear();
            }
        }
        #endregion

        /// <summary>
        /// 更新SC界面 
        /// </summary>
        /// <param name="m_UpdateUIData"></param>
        void UpdateDepotUI(PROTO_SUMMONER.TCltRoomSummoner m_UpdateUIData)
        {
            // Copies each stat from the summoner record into the public fields, then redraws the
            // top-left UI.
            m_FunctionName = m_UpdateUIData.Name;                                 //函数名
            m_FunctionRedSprite = m_UpdateUIData.ResExp;                   //军解图片设置
            m_Rank = m_UpdateUIData.Level;                                             //级别
            m_SiverValue = m_UpdateUIData.Silver;                                           //金子
            m_Exp = m_UpdateUIData.Exp;                                                    //经验
            m_Upgrade_Exp = m_UpdateUIData.upgrade_exp;                 //等级崛升最大值
            // Publishes the upgrade experience to DepotMessage.UpdateExpUpgrade as well.
            DepotMessage.UpdateExpUpgrade = m_Upgrade_Exp;

            {
                m_SumFightCount = m_UpdateUIData.SumFightCount;                //总点数
                m_OneKillCount = m_UpdateUIData.OneKillCount;                   //最大击杀数
                m_WinningCount = m_UpdateUIData.WinningCount;                 //胜利数
                m_KillCount = m_UpdateUIData.KillCount;                                    //杀敌数
                // A SumDamage that is not a valid uint throws here, and the fields after it and
                // ConfigTopLeftAnchorUI are then skipped.
                m_CountDamage = uint.Parse(m_UpdateUIData.SumDamage);           //总体输出伤害
                m_OneDamage = m_UpdateUIData.Onedamage;                               //最大伤害 
                m_DieCount = m_UpdateUIData.DieCount;                                //死亡数量
                m_MVPCount = m_UpdateUIData.MvpCount;                                //mvp数量
                m_AtkokCount = m_UpdateUIData.AtkokCount;                        //攻击成功数量
                m_AtkCount = m_UpdateUIData.AtkCount;                            //攻击数量
                m_Rank_Name = m_UpdateUIData.Rank_Name;                      //级别名称
                m_LastFightTime = m_UpdateUIData.LastFightTime;              //最后一次战斗时间
                m_SummerCreateTime = m_UpdateUIData.CreateTime;              //创建时间
                m_AllTankMaxLevel = TankNetDataHolder.GetMaxTankLevel();
            }

            // Redraws the name, rank logo, rank name, fuel and silver; gold is not part of this
            // refresh.
            ConfigTopLeftAnchorUI(false);
        }
        void ConfigRankLogo(bool m_Clear)
        {
            // A clear sets the sprite and the label to null and the rank to 0. Otherwise the
            // sprite name is the rank plus 196 as text, so rank 5 uses sprite 201.
            if (m_Clear)
            {
                mRankLogo.spriteName = null;
                mRankLevel.text = null;
                m_Rank = 0;
            }
            else
            {
                mRankLogo.spriteName = (m_Rank + 196) + "";
                mRankLevel.text = m_Rank + "";
            }
            // Both branches publish the rank to TankNetDataHolder.sCurPlayRank and
            // PlatformManager.SetLevel, so a clear publishes 0.
            TankNetDataHolder.sCurPlayRank = m_Rank;
            //平台相关
            PlatformManager.SetLevel((int)m_Rank);
        }
        void UpdateDepotUI_ResExp(uint m_Update_Exp)
        {
            //更新量为军衔特效更新量 

            m_FunctionRedSprite = m_Update_Exp;

            if (GameInfoUI.mIns)
            {
                GameInfoUI.mIns.ConfigUpgrade_ResExp();
            }
        }
        void UpdateDepotUI_WaitingTime(uint m_WaitingTime)
        {
            // Sets the countdown from the given seconds and writes its text, blanks the
            // XunZhaoBiSaiTable label, shows the battle level with its stars and the mode text,
            // then starts a one-second repeating tick.
            string gujishijianString = Str.L("倒计时");
            string sousuoString = Str.L("正在匹配战场");
            m_CurWaitingTime = (int)m_WaitingTime;
            m_CurWaitingTimeDefault = m_WaitingTime;
            m_CurWaitingTimeString = gujishijianString + "：00:" + m_CurWaitingTimeDefault;
            Transform t_transform = m_PiPeiObject.transform.FindChild("GuJiShiJianTable");
            UILabel t_PiPeiTimeLabel = t_transform.GetComponent<UILabel>();
            t_PiPeiTimeLabel.text = m_CurWaitingTimeString;
            t_transform = m_PiPeiObject.transform.FindChild("XunZhaoBiSaiTable");
            UILabel t_PiPeiLabel = t_transform.GetComponent<UILabel>();
            t_PiPeiLabel.text = string.Empty;

            if (!m_BattleLevelObj.activeSelf)
            {
                m_BattleLevelObj.SetActive(true);
            }
            // The sprite is Num followed by DataTankInfo.s_Info.m_Level, so level 3 uses Num3.
            m_BattleLevel.spriteName = "Num" + DataTankInfo.s_Info.m_Level;

            // With level 3 and m_LevelSize 7, stars 0 to 2 get Start and stars 3 to 6 get StartBG.
            for (int i = 0; i < m_LevelSize; i++)
            {
                if (i < DataTankInfo.s_Info.m_Level)
                {
                    m_LevelStart[i].spriteName = "Start";
                }
                else
                {
                    m_LevelStart[i].spriteName = "StartBG";
                }
            }



            // Modes 1 and 4 share the first label and mode 3 uses the second; any other mode
            // leaves m_ModeType's text as it was.
            if (OnClickPlayGame.m_Curmode == 1                      //匹配时候的 1   占旗模式
                 ||
                 OnClickPlayGame.m_Curmode == 4)                // 匹配时候的 4   占旗模式
            {
                m_ModeType.text = Str.L("占旗模式");

            }
            else if (OnClickPlayGame.m_Curmode == 3)            // 匹配时候的 3   生化模式
            {
                m_ModeType.text = Str.L("生化模式");
            }
            // The first tick comes one second from now and then one every second;
            // WaitingTimeCountStop cancels it.
            if (m_CurWaitingTime >= 0)                      //特例
            {
                InvokeRepeating("WaitingTimeCount", 1.0f, 1.0f);
            }
        }

        private void WaitingTimeCount()
        {
            string gujishijianString = Str.L("倒计时");
            // Each tick lowers the count by one and redraws it, padding single digits: from 10,
            // the next tick shows the prefix and "：00:09". Once the count reaches 0, the next tick
            // cancels the repeat instead of going negative.
            if (m_CurWaitingTime > 0)
            {
                m_CurWaitingTime--;
                if (m_CurWaitingTime < 10)
                {
                    m_CurWaitingTimeString = gujishijianString + "：00:0" + m_CurWaitingTime;
                }
                else
                {
                    m_CurWaitingTimeString = gujishijianString + "：00:" + m_CurWaitingTime;
                }
                Transform t_transform = m_PiPeiObject.transform.FindChild("GuJiShiJianTable");
                UILabel t_PiPeiTimeLabel = t_transform.GetComponent<UILabel>();
                t_PiPeiTimeLabel.text = m_CurWaitingTimeString;
            }
            else
            {
                WaitingTimeCountStop();
            }
        }

        /// <summary>
        /// 倒计时取消  .   
        /// </summary>
        public void WaitingTimeCountStop()
        {
            // Cancels only when a tick is scheduled, so calling this with no countdown running, as
            // command 21 may, has no effect.
            if (IsInvoking("WaitingTimeCount"))
            {
                CancelInvoke("WaitingTimeCount");
            }
        }

        public void ChatLableCancel()
        {
        }

        void PanelDispaly(bool mEnable)
        {
        }
        //玩家等级 
        void UpdateDepotUI_Level(PROTO_SUMMONER.TCltRoomSummoner m_sPlayer)
        {
            // Clears the level backup first so that ReadBackUpdata does not apply it again. It
            // then stores level, rank name and upgrade experience, and redraws the rank logo and
            // name.
            DepotMessage.BackupUpdateLevel = null;
            m_Rank = m_sPlayer.Level;                                              //更新玩家级别
            m_Rank_Name = m_sPlayer.Rank_Name;                    //更新级别名称
            m_Upgrade_Exp = m_sPlayer.upgrade_exp;
            ConfigRankLogo(false);
            ConfigRankName(false);

            //经验更新处理
            if (GameInfoUI.mIns)
            {
                // Experience displays in GameInfoUI and ZhanBaoPanelUI are refreshed only for the
                // panels that currently have an instance.
                GameInfoUI.mIns.UpdateDepotUI_Exp();
            }
            if (ZhanBaoPanelUI.mIns)
            {
                ZhanBaoPanelUI.mIns.ZhanBaoExpUpdate();
            }
        }
        /// <summary>
        /// 更改标识针对于验房成功之后的调用 .   
        /// </summary>
        /// <param name="m_Country"></param>
        void ChangeLogo(int m_Country)
        {
            // Countries 0, 1 and 2 choose the sprites mei, De and su; any other value leaves the
            // logo unchanged.
            string mei = "mei";
            string a_De = "De";
            string su = "su";
            if (m_Country == 0)
            {
                m_Logo.GetComponent<UISprite>().spriteName = mei;
            }
            else if (m_Country == 1)
            {
                m_Logo.GetComponent<UISprite>().spriteName = a_De;
            }

            else if (m_Country == 2)
            {
                m_Logo.GetComponent<UISprite>().spriteName = su;
            }
        }

        //总战斗次数  .  针对点数的处理   .  军解界面 .  
        void UpdateDepotUI_SumFightCount(PROTO_SUMMONER.TCltRoomSummoner m_sPlayer)
        {
            // Stores the fight, win and MVP counts, then asks GameInfoUI to redraw its summary
            // when that panel exists.
            m_SumFightCount = m_sPlayer.SumFightCount;
            m_WinningCount = m_sPlayer.WinningCount;
            m_MVPCount = m_sPlayer.MvpCount;
            if (GameInfoUI.mIns)
            {
                GameInfoUI.mIns.ConfigSummerInfo();
            }
        }
        /// <summary>
        /// 总杀敌数  .  
        /// </summary>
        void UpdateDepotUI_KillCount(PROTO_SUMMONER.TCltRoomSummoner m_sPlayer)
        {
            m_KillCount = m_sPlayer.KillCount;         //更新总杀敌数
            m_OneKillCount = m_sPlayer.OneKillCount;         //更新最大的击杀数
            if (GameInfoUI.mIns)
            {
                GameInfoUI.mIns.ConfigKillCount();
            }
        }
        /// <summary>
        /// 更新伤害
        /// </summary>
        /// <param name="m_sPlayer">m_sPlayer.</param>
        void UpdateDepotUI_DAMAGE(PROTO_SUMMONER.TCltRoomSummoner m_sPlayer)
        {
            // Like UpdateDepotUI, parses SumDamage with uint.Parse, which throws on text that is
            // not a valid uint.
            m_CountDamage = uint.Parse(m_sPlayer.SumDamage);           //总体输出伤害
            m_OneDamage = m_sPlayer.Onedamage;             //最大伤害
            if (GameInfoUI.mIns)
            {
                GameInfoUI.mIns.ConfigDamage();
            }
        }
        /// <summary>
        /// 配置级别 
        /// </summary>
        /// <param name="m_Clear"></param>
        void ConfigRankName(bool m_Clear)
        {
            // GameInfoUI is told before this class clears m_Rank_Name, so on a clear it runs while
            // the field still holds the old name.
            if (GameInfoUI.mIns)
            {
                GameInfoUI.mIns.ConfigRankName(m_Clear);
            }

            if (m_Clear)
            {
                mRankLabel.text = string.Empty;
                m_Rank_Name = string.Empty;
            }
            else
            {
                mRankLabel.text = m_Rank_Name.ToString();
            }
        }
        /// <summary>
        /// 更新金钱 
        /// </summary>
        /// <param name="m_Update_Silver"></param>
        void UpdateDepotUI_Silver(uint m_Update_Silver)
        {
            // Stores the silver from command 30 and writes it to its label.
            m_SiverValue = m_Update_Silver;
            ConfigSiverValue(false);
        }

        /// <summary>
        /// 更新能量 
        /// </summary>
        /// <param name="m_Fuel"></param>
        void UpdateDepotUI_Fuel(uint m_Fuel)
        {
            // Called from RefreshOilInfo when the player's Fuel differs from m_OilCount; it stores
            // the value and rewrites the fuel label.
            m_OilCount = m_Fuel;
            ConfigOilCount(false);
        }
        /// <summary>
        /// 死亡数量更新  .  
        /// </summary>
        void UpdateDepotUI_DieCount(uint u_DieCount)
        {
            m_DieCount = u_DieCount;
            if (GameInfoUI.mIns)
            {
                GameInfoUI.mIns.ConfigDepotUI_DieCount();
            }
        }
        /// <summary>
        /// 攻击数量更新 .   
        /// </summary>
        /// <param name="u_AtkCount">U atk count.</param>
        void UpdateDepotUI_AtkCount(uint u_AtkCount)
        {
            m_AtkCount = u_AtkCount;
            if (GameInfoUI.mIns)
            {
                GameInfoUI.mIns.ConfigDepotUI_AtkCount();
            }
        }

        void UpdateDepotUI_AtkOkCount(uint u_AtkOkCount)
        {
            // Uses the same GameInfoUI call as UpdateDepotUI_AtkCount after storing the successful
            // attack count.
            m_AtkokCount = u_AtkOkCount;
            if (GameInfoUI.mIns)
            {
                GameInfoUI.mIns.ConfigDepotUI_AtkCount();
            }
        }

        /// <summary>
        /// 更新钻石 
        /// </summary>
        /// <param name="m_Update_Gold"></param>
        void UpdateDepotUI_Gold(uint m_Update_Gold)
        {
            // Stores the gold from command 40 or from the backup, and writes it to the gold label.
            m_GoldValue = m_Update_Gold;
            ConfigGoldUI(false);
        }
        /// <summary>
        /// 更新战队名称  .   
        /// </summary>
        /// <param name="m_SteamName"></param>
        void UpdateDepotUI_TeamName(string m_SteamName)
        {
        }
        /// <summary>
        /// 更新战队积分   .   
        /// </summary>
        /// <param name="m_SteamPoint"></param>
        void UpdateDepotUI_TeamPoint(int m_SteamPoint)
        {
        }
        /// <summary>
        /// 更新创建角色 调用创建角色进行设置  .   
        /// </summary>
        void UpdateDepotUI_CreateRole()
        {

            // Calls DataManager.ReadRamNameDataToArrayList(0) and shows the create-role UI when
            // MainUI exists. It then sets BackupMessage to -1 so that the first-login check in
            // ReadBackUpdata does not fire again.
            DataManager.ReadRamNameDataToArrayList(0);
            if (MainUI.s_MainUI)
            {
                MainUI.s_MainUI.ShowCreateRoleUI();                     // 更新创建角色   .  
            }
            DepotMessage.BackupMessage = -1;

        }
        /// <summary>
        /// 配置VIP   .   
        /// </summary>
        void ConfigTopLeftAnchorUI_VIP()
        {
            ConfigVIPUI();
        }
        /// <summary>
        /// 钻石界面的状态
        /// </summary>
        void ConfigGoldUI(bool m_Clear)
        {
            ConfigGoldValue(m_Clear);
        }
        #region 更新Ui方法
        /// <summary>
        /// 配置左上角界面锚点
        /// </summary>
        private void ConfigTopLeftAnchorUI(bool m_ClearDate)
        {
            // Redraws name, rank logo, rank name, fuel and silver in that order. ClearDepotData
            // uses the same sequence with a clear and adds gold.
            ConfigFunctionNameUI(m_ClearDate);

            ConfigRankLogo(m_ClearDate);

            ConfigRankName(m_ClearDate);

            ConfigOilCount(m_ClearDate);

            ConfigSiverValue(m_ClearDate);

        }
        /// <summary>
        /// 清除Ui信息
        /// </summary>
        private void ClearDepotData()
        {
            bool m_Clear = true;
            ConfigFunctionNameUI(m_Clear);
            ConfigRankLogo(m_Clear);
            ConfigRankName(m_Clear);
            ConfigOilCount(m_Clear);
            ConfigSiverValue(m_Clear);
            ConfigGoldUI(m_Clear);
        }
        /// <summary>
        /// Vip提示信息
        /// </summary>
        private void ConfigVIPUI()
        {
            // Chooses vip_up when sVipLv is above 0 and vip_grey otherwise, and sets m_VIP to
            // match. It is called from Start, OnEnable and command 110.
            string mVipSpriteName = "vip_grey";
            if (TankNetDataHolder.sVipLv > 0)
            {
                m_VIP = true;
                mVipSpriteName = "vip_up";
            }
            else
            {
                m_VIP = false;
                mVipSpriteName = "vip_grey";
            }
            mVipSprite.spriteName = mVipSpriteName;
        }
        /// <summary>
        /// 函数名称设置UI
        /// </summary>
        private void ConfigFunctionNameUI(bool m_Clear)
        {
            // The Name label is looked up again on every call. A clear sets its text to null and
            // the name field to empty.
            m_FunctionName_Label = m_FunctionTransform.FindChild("Name").gameObject.GetComponent<UILabel>();
            if (m_Clear)
            {
                m_FunctionName_Label.text = null;
                m_FunctionName = string.Empty;
            }

            else
            {
                m_FunctionName_Label.text = m_FunctionName;
            }
        }
        /// <summary>
        /// 设置油量
        /// </summary>
        private void ConfigOilCount(bool m_Clear)
        {
            // A clear also sets the shared oil period and remain to 0 and drops sOilShopInfo.
            // RefreshOilInfo then returns early until new shop info is set.
            if (m_Clear)
            {
                m_OilCount_UILabel.text = string.Empty;
                TankNetDataHolder.sOilPeriod = 0;
                TankNetDataHolder.sOilRemain = 0;
                TankNetDataHolder.sOilShopInfo = null;
            }
            else
            {
                m_OilCount_UILabel.text = m_OilCount.ToString();
            }
        }
        /// <summary>
        /// 设置金币
        /// </summary>
        private void ConfigSiverValue(bool m_Clear)
        {
            if (m_Clear)
            {
                m_SiverValue_UILabel.text = null;
                m_SiverValue = 0;
            }

            else
            {
                m_SiverValue_UILabel.text = m_SiverValue + "";
            }
        }

        /// <summary>
        /// 设置钻石
        /// </summary>
        private void ConfigGoldValue(bool m_Clear)
        {
            if (m_Clear)
            {
                m_GoldValue_UILabel.text = string.Empty;
                m_GoldValue = 0;
            }
            else
            {
                m_GoldValue_UILabel.text = m_GoldValue + "";
            }
        }
        #endregion

        //聊天系统

        public  GameObject m_NewChatBase;//改为从预制中得到。

        /// <summary>
        /// Pool of chat row objects, fetched in Awake and used by ShowChatMsg and RefreshMsglist.
        /// </summary>
        private GameObjectPool m_MTextMsgPool;

        public  UILabel m_ChatBroLabel;//跑马灯

        //消息队列
        private int mMsgCount = 0;
        //消息显示的滚动视图的总高度。
      private float mITotalOffHeight = 0;

        public Transform mNewChatBase;

        
        void ShowChatMsg(ChatMsg data)
        {
            // Draws nothing when m_NewChatBase is unassigned or the pool returns no object.
            if(m_NewChatBase)
            {
                // A row is popped from the pool, reparented under the chat base and named MContent
                // followed by the running index.
                GameObject t = m_MTextMsgPool.NPop("ui/Chat_ui/MContent", 0);
                if (t)
                {
                    t.transform.parent = m_NewChatBase.transform;
                    t.name = "MContent" + mMsgCount;
                    UILabel Lb1 = t.transform.FindChild("Msg").GetComponent<UILabel>();//消息文本
                    UILabel Lb2 = t.transform.FindChild("MsgInfo").GetComponent<UILabel>();//消息详细文本
                    UILabel Lb3 = t.transform.FindChild("MsgName").GetComponent<UILabel>();//
                    UISprite Bg1 = t.transform.FindChild("MsgLeftBG").GetComponent<UISprite>();//
                    UISprite Bg2 = t.transform.FindChild("MsgRightBG").GetComponent<UISprite>();//
                    string str;
                    // On old room versions the VIP badge logic is skipped, and the badge sprite
                    // keeps whatever state the pooled row had.
                    if (GlobalNetDataHolder.IsRoomOldVersion())
                    {
                        str = string.Empty;
                    }
                    else
                    {
                        str = data.serverData.Vip == 0 ? string.Empty : "[F4B620]" + Str.L("VIP") + "[-]"; 

                        // For types 3 and below that are not tips, the sender name fills MsgName
                        // and the VIP badge is placed after it at x = GetBeginIndex(Type) * 18 +
                        // name width * 18 - 15. A begin index of 2 and a width of 4 give 36 + 72 -
                        // 15 = 93.
                        if (data.serverData.Type <= 3 && !data.isTips)
                        {
                            Lb3.text = data.serverData.Name;
                            Vector3 t1_position = Vector3.zero;
                            // The badge is visible only for a nonzero Vip, and its sprite is cV
                            // followed by the VIP level.
                            Bg2.gameObject.SetActive(data.serverData.Vip != 0);
                            Bg2.spriteName = "cV" + data.serverData.Vip;                            
                            Bg2.MakePixelPerfect();                           
                            t1_position.x = ChatMSGData.GetBeginIndex(data.serverData.Type) * 18 + Lb3.relativeSize.x * 18 - 15;                            
                            t1_position.y = 9;
                            t1_position.z = -11;  
                            Bg2.transform.localPosition = t1_position;                            
                        }
                        else
                        {
                            Bg2.gameObject.SetActive(false);                                                     
                        }

                        


                    }
                    // The message type picks the text format. Tips in the Public, FromMe, ToMe and
                    // ShengHuaMsg types show only their raw text in a single color tag.
                    switch (data.serverData.Type)
                    {
                        case (int)ChatShowType.Public:                                        //聊天界面  公共信息
                            if (data.isTips)
                            {
                                Lb1.text = "[FF0000]" + data.serverData.Text + "[-]";
                            }
                            else
                            {
                                // Vip 0 to 15 share the same grey prefix, title, name color and
                                // spacing. From Vip 3 upward, the text after the colon gets a
                                // color tag shared by two levels, or by three for 13 to 15. A Vip
                                // outside 0 to 15 matches no case, so Lb1 is not written.
                                switch (data.serverData.Vip)
                                {
                                    case 0:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":" + data.serverData.Text + "[-]";
                                        break;
                                    case 1:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":" + data.serverData.Text + "[-]";
                                        break;
                                    case 2:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":" + data.serverData.Text + "[-]";
                                        break;
                                    case 3:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][AED95C]" + data.serverData.Text + "[-]";
                                        break;
                                    case 4:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][AED95C]" + data.serverData.Text + "[-]";
                                        break;
                                    case 5:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][9CCBD8]" + data.serverData.Text + "[-]";
                                        break;
                                    case 6:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][9CCBD8]" + data.serverData.Text + "[-]";
                                        break;
                                    case 7:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][B59BCB]" + data.serverData.Text + "[-]";
                                        break;
                                    case 8:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][B59BCB]" + data.serverData.Text + "[-]";
                                        break;
                                    case 9:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][D2BC55]" + data.serverData.Text + "[-]";
                                        break;
                                    case 10:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][D2BC55]" + data.serverData.Text + "[-]";
                                        break;
                                    case 11:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][C97272]" + data.serverData.Text + "[-]";
                                        break;
                                    case 12:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][C97272]" + data.serverData.Text + "[-]";
                                        break;
                                    case 13:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][E1A875]" + data.serverData.Text + "[-]";
                                        break;
                                    case 14:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][E1A875]" + data.serverData.Text + "[-]";
                                        break;
                                    case 15:
                                        Lb1.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type) + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][E1A875]" + data.serverData.Text + "[-]";
                                        break;
                                }
                            }
                            break;
                        case (int)ChatShowType.FromMe:                                        //聊天界面  有的玩家 对你说 *******  .  
                            if (data.isTips)
                            {
                                Lb1.text = "[FF0000]" + data.serverData.Text + "[-]";
                            }
                            else
                            {
                                // FromMe lines show the sender name followed by the localized 对你说
                                // text.
                                Lb1.text = "[60CDFF]" + ChatMSGData.TitleSet(data.serverData.Type) + "" + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + "[-]" + Str.L("对你说") + ":" + data.serverData.Text + "[-]";
                            }
                            break;
                        case (int)ChatShowType.ToMe:                                          //聊天界面  你对有的玩家说  *******            
                            if (data.isTips)
                            {
                                Lb1.text = "[FF0000]" + data.serverData.Text + "[-]";
                            }
                            else
                            {
                                // ToMe lines use ChatMSGData.curSelName rather than the sender's
                                // name.
                                Lb1.text = "[60CDFF]" + ChatMSGData.TitleSet(data.serverData.Type) + "" + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + Str.L("你对") + " " + ChatMSGData.curSelName + "[-]" + ChatMSGData.GetSapceNum(data.serverData.Vip) + Str.L("说") + ":" + data.serverData.Text + "[-]";
                            }
                            break;
                        case (int)ChatShowType.ShengHuaMsg:                                   //聊天界面  生化信息
                            if (data.isTips)
                            {
                                Lb1.text = "[FF0000]" + data.serverData.Text + "[-]";
                            }
                            else
                            {
                                // ShengHuaMsg lines also use ChatMSGData.curSelName rather than
                                // the sender's name.
                                Lb1.text = "[A8FF00]" + ChatMSGData.TitleSet(data.serverData.Type) + "" + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + ChatMSGData.curSelName + "[-]" + ChatMSGData.GetSapceNum(data.serverData.Vip) + Str.L("说") + ": " + data.serverData.Text + "[-]";
                            }
                            break;
                        case (int)ChatShowType.SysMsg:                                        //聊天界面  系统信息
                            // System lines show the type title before the text; broadcast lines
                            // below show only the text.
                            Lb1.text = "[FF0000]" + ChatMSGData.TitleSet(data.serverData.Type) + "" + data.serverData.Text + "[-]";
                            break;
                        case (int)ChatShowType.BroMsg:                                        //聊天界面  公告信息
                            Lb1.text = "[FF0000]" + data.serverData.Text + "[-]";
                            break;
                    }

                    {
                        // Rows stack downward 24 units apart from y 82: the first row is at 82,
                        // the second at 58 and the fourth at 10. The fourth row also brings
                        // curMsgTotalLines to 4, which DeleteMMsgByCount treats as more than
                        // three.
                        curMsgTotalLines++;
                        t.transform.localPosition = new Vector3(31, 82 - mITotalOffHeight, -9);
                        mITotalOffHeight += 24;
                        t.transform.localScale = new Vector3(1, 1, 1);
                    }

                }
            }
        }
        /// <summary>
        /// Counts the rows placed since the last RefreshMsglist; ShowChatMsg adds one per row and
        /// RefreshMsglist resets it.
        /// </summary>
        private int curMsgTotalLines = 0;//每条消息的长度不一样的，所以以行数来计算。
        /// <summary>
        /// 删除聊天信息通过数量  主城任务一天都显示 .删除聊天 
        /// </summary>
        void DeleteMMsgByCount()
        {

            // With three rows or fewer, or while the chat base is inactive, nothing happens;
            // beyond that, the whole list is rebuilt through RefreshMsglist.
            if (curMsgTotalLines <= 3)
            {
                return;
            }
            if (!m_NewChatBase.gameObject.activeSelf)
            {
                return;
            }
            //重新再刷新一次。
            RefreshMsglist();
        }

        /// <summary>
        /// 刷新底部油量格子  .  
        /// </summary>
        private void RefreshOilPoint()
        {
            // Needs a player. Slot i lights when i is below Fuel, so Fuel 4 lights slots 0 to 3
            // and hides slots 4 and 5.
            if (TankNetDataHolder.sPlayer == null)
            {
                return;
            }
            for (int i = 0; i < 6; i++)
            {
                if (i < TankNetDataHolder.sPlayer.Fuel)
                {
                    mOilItemSprites[i].enabled = true;
                }
                else
                {
                    mOilItemSprites[i].enabled = false;
                }
            }
        }

        /// <summary>
        /// 刷新油量信息以及恢复时间  .  
        /// </summary>
        private void RefreshOilInfo()
        {
            // Needs both the player and the shop info. It relabels the fuel on change, redraws the
            // slots, and tracks point while the shop's remain is below its total.
            if (TankNetDataHolder.sPlayer == null || TankNetDataHolder.sOilShopInfo == null)
            {
                return;
            }
            if (TankNetDataHolder.sPlayer.Fuel != m_OilCount)
            {
                UpdateDepotUI_Fuel(TankNetDataHolder.sPlayer.Fuel);
            }
            RefreshOilPoint();
            if (TankNetDataHolder.sOilShopInfo.remain < TankNetDataHolder.sOilShopInfo.total && TankNetDataHolder.sOilShopInfo.point != m_OilRemain)
            {
                m_OilRemain = TankNetDataHolder.sOilShopInfo.point;
            }
            //没有剩余购买次数时按钮置灰
            if (TankNetDataHolder.sOilShopInfo.remain <= 0)
            {
                m_OilRefreshAdd.color = new Color(72.0f / 255, 111.0f / 255, 104.0f / 255, 1.0f);
            }
            else
            {
                m_OilRefreshAdd.color = Color.white;
            }
            //油量已满显示数量 ， 否则显示恢复倒计时
            if (TankNetDataHolder.sPlayer.Fuel >= 6)
            {
                // At 6 fuel or more the count is shown. Below 6, sOilRemain is formatted by
                // GameUtil.NewGetSecondsToString.
                m_OilRefreshTime.text = "[8fbe72]" + TankNetDataHolder.sPlayer.Fuel + "[-]";
            }
            else
            {
                m_OilRefreshTime.text = "[cecece]" + GameUtil.NewGetSecondsToString(TankNetDataHolder.sOilRemain, false) + "[-]";
            }
        }

        //任务刷新 消息  .   聊天重置消息 .   

        private float MsgRefreshTime = 0;
        void MsgRefresh()
        {
            if(ChatMSGData.m_CopyChatBroMsgList == null)
            {
                return;
            }
            if(ChatMSGData.m_CopyChatBroMsgList.Count <= 0)
            {
                return;
            }
            // Adds frame time and shows one queued line once a full second has built up.
            // Subtracting 1.0 keeps the remainder: frames of 0.4 reach 1.2 on the third, which
            // shows one line and leaves 0.2.
            MsgRefreshTime += GameManager.GetDeltaTime();
            if (MsgRefreshTime >= 1.0f)
            {
                ChatMsg t_curMsg = ChatMSGData.m_CopyChatBroMsgList.Dequeue();
                ShowChatMsg(t_curMsg);

                MsgRefreshTime = MsgRefreshTime - 1.0f;
            }
        }


        //★★★★★★★★聊天系统 End  ★★★★★★★★//
        public static bool s_HasEacKey = false;
        public static int s_KeyMode;
        private int mZhaomuCornerTipsCount = 0;

        private bool isFirst = false;

        /// <summary>
        /// The OilPanel transform, cached by command 126 the first time it is needed.
        /// </summary>
        Transform m_OilUI;
    }
}
