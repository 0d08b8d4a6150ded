/*
 * Collects the shared enums, small data structs and interfaces used across the client. Two
 * interfaces each take a MessageObject, one to receive it and one to update UI from it. Around
 * them sit panel and pool index enums, tutorial step enums, and plain field holders such as
 * StrengthMsg and SlotPrice. Most enums rely on implicit numbering from zero, while PanelUI,
 * OpenValueType and two aliasing enums set values explicitly. A second namespace,
 * TankUnity.DebugUtil, declares a single logging interface.
 */
using TankUnity.ProtoBuf;

namespace TankUnity
{
    public interface IMessageProcesser
    {
        void ReceiveMessage(MessageObject Msg);
    }

    public interface IUIUpdate
    {
        void UpdateUI(MessageObject Msg);
    }

    public enum ItemType 
    {
        Package,
        Shop,
        Use,
        Depot,
        Task,
    }

    public enum GridType
    {
        In_Body,
        In_Bag,
        Part,
    }

    /// <summary>
    /// No_Init is the last member, so default(GridState) is Open_Empty, 0, and not No_Init.
    /// </summary>
    public enum GridState
    {
        Open_Empty,
        No_PutOn,
        Close,
        PutOn,
        No_Init
    }


    public enum PaintType
    {
        CanBuy,
        Owner,
        Equip
    }

    /// <summary>
    /// Each suffix matches its value: DefaultUI is 0 and HandBookUI_8 is 8. LeagueUI_11 jumps to
    /// 11, leaving 9 and 10 unassigned, and the implicit count then carries on to DepotUI_39 at 39.
    /// A member inserted before DepotUI_39 would break that match for every later one.
    /// </summary>
    public enum PanelUI
    {
        DefaultUI = 0,
        StrengthenUI_1,
        SettingUI_2,
        UnitMainUI_3,
        ActivityUI_4,
        RepariUI_5,//维修
        MainUI_6,//主界面
        BindingUI_7,
        HandBookUI_8, /*图鉴*/

        LeagueUI_11 = 11,
        LotteryUI_12,
        BuyItem_13,
        VIPUI_14,
        HEJING_15,
        SelfLeagueUI_16,
        GamerInfoUI_17,
        OilPanelUI_18, //购买
        ModelPanelUI_19, //精英班底
        TeamPanelUI_20,
        SeqLoginUI_21,
        BuyPanelUI_22,
        MessageUI_23,
        LeagueUIPanel_24,
        TaskUIPanel_25,
        SocialPanel_26 ,
        ZhanbaoPanel_27,
        LotteryPanel_28,
        PaintPanel_29,
        PackageUI_30, //背包界面
        CreateRoleUI_31, //创建角色
        GuidePanelUI_32,//向导界面
        InfoPanelUI_33,
        NewGuide_34, //新手引导
        ChatPanelUI_35,
        VIPPanelUI_36,
        MoShiPanelUI_37,
        TeamChatUI_38,
        DepotUI_39,
        
        /// <summary>
        /// An explicit value keeps this member outside the 0 to 39 run.
        /// </summary>
        sCloseZhanBaoList_100 = 100,   //关闭未激活的要加上度战报的面板号

        /// <summary>
        /// NULL_PANEL is -1, which differs from default(PanelUI), and that default is DefaultUI at
        /// 0.
        /// </summary>
        NULL_PANEL = -1,    //没有面板
    }

 


    public class GridPaintItem
    {
        public int mId;
        public bool mIsOwner;
        public int ResCount;
    }


 


 

    public enum SkyTyp
    {
        DayTime,
        NightTime,
        NotTime,
        NotTime2
    }

    /// <summary>
    /// Inside namespace TankUnity, an unqualified ValueType refers to this enum rather than
    /// System.ValueType.
    /// </summary>
    public enum ValueType
    {
        VT_BufferHP,
        VT_DamageHP,
        VT_ViewHP,
        VT_PlayerHP,
        VT_AddPlayerHp,
    }

  
    /// <summary>
    /// Each Step enum starts with NoStep, so an unset field of any of them reads NoStep, 0.
    /// Step2Type and Step9Type both contain KejiStep1 and the like, but as separate enums their
    /// members don't compare or convert to each other without a cast.
    /// </summary>
    public enum Step2Type
    {
        NoStep,
        KejiStep1,
        KejiStep2,
        KejiStep3,
        KejiStep4,
        KejiStep5,
        KejiStep6,
    }
    public enum Step3Type
    {

        NoStep,
        MailStep1,
        MailStep2,
        MailStep3,
        MailStep4, //5级内演示完毕
    }
    public enum Step4Type
    {
        NoStep,
        MemberStep1,  
        MemberStep2,  
        MemberStep3,  
        MemberStep4,  
        MemberStep5,  
        MemberStep6,  
        MemberStep7,  
        MemberStep8, 
        MemberStep9,
        MemberStep10,
        MemberStep11
    }
    public enum Step5Type
    {
        NoStep,
        ChangeTank1,  
    }
    public enum Step6Type
    {
        NoStep,
        TaskStep1,  
        TaskStep2,  
        TaskStep3,  
    }
    public enum Step7Type
    {
        NoStep,
        ActivityStep1,  
        ActivityStep2,  
        ActivityStep3,  
    }
    public enum Step8Type
    {
        NoStep,
        ShootingStep1,  
        ShootingStep2,  
        ShootingStep3,  
    }
    public enum Step9Type
    {
        NoStep,
        KejiStep1,  
        KejiStep2,  
        KejiStep3,  
        KejiStep4,  
        KejiStep5
    }

    public enum Step10Type
    {
        NoStep,
        PartStep1,  
    }



    public enum SendType
    {
        Send_Game,
        Send_Login,
        Send_Depot,
        Send_Arena,
    };

    public enum LanguageType
    {
        LT_CH,
        LT_EN,
        LT_KN,
        LT_TH,
        /// <summary>
        /// LT_MAX is 4, the count of languages before it, only as long as it stays last.
        /// </summary>
        LT_MAX,
    }



    /// <summary>
    /// PoolCount is 35, the number of members before it. It can therefore size a collection indexed
    /// by the other members only while it stays last.
    /// </summary>
    public enum PoolIndex
    {
        PackageItemPool,
        ShopItemPool,
        DepotItemPool,
        ResearchTankItemPool,
        CangKuItemPool,
        PaintItemPool,
        PaintPriceItemPool,
        TankMemberItem,
        TankUpdateItem,

        MessageItemPool,
        Message_DaojuItemPool,
        ChatTextColliderPool,
        ChatTextMsgItemPool,
        MChatTextMsgItemPool,
        //种类
        ActivityTypeItemPool,
        ActivityAwardItemPool,
        ActivityJunXianItemPool,
        ActivityNoticeItemPool,

        TaskItemPool,
        TaskAwardItemPool,
        SocialFriendItemPool,
        TeamFriendItemPool,
        TeamTankItemPool,
        ResearchGongXunItemPool,
        ActivityUCAwardItemPool,

        BlackShopItemPool,

        BattleRankPool,
        BattleRankAwardPool,

        //车长培养菜单
        NewMemebersXiLianSkillPool,
        NewMemebersXiLianSkillsPool,


        TeamChatMsgPool,
        TeamPlayerPool,

        SearchItemPool,
        InvitationFightChatPool,
        InvitationFightTankItemPool,
        PoolCount

    }

    public struct NameInfo
    {
        public int index;
        public string name;
        public string uId;
    }

    /// <summary>
    /// SailPanel is an alias of SAIL, value 0. Converting 0 back to a name may give either one.
    /// </summary>
    public enum SailPanelType
    {
        SAIL,
        BUY,
        SailPanel = SAIL,
    }

    /// <summary>
    /// LeftType aliases ADD at 0, and REMOVE is 1.
    /// </summary>
    public enum SaiLButtonType
    {
        ADD = 0,
        REMOVE,
        LeftType = ADD,
    }


    public enum UITankStateType
    {
        DiActive,
        Active,
        CanActive
    }

    [System.Serializable]
    public enum TankGroupType
    {
        D,
        M,
        S,
    }


 

    public struct TankItemData
    {
        public int id;
        public int status;
        public int isGold;
    };

 

    public struct MChild
    {
        public string mTitle;
        public string mDesc;
        public string mIcon;
        public int mBtnId;
    }

    public struct TaskInfoClient
    {
        public PROTO_TASK_INFO.TaskType typeClient;
        public PROTO_TASK_INFO.TaskInfo infoClient;
    };

    public struct OpenActivityData
    {
        public uint sType;
        public uint sId;
    }

    public struct SlotPrice
    {
        public int sMoney;
        public int sRmb;
        public int sHejing;
    }

    public enum LotteryUpdateType
    {
        ROULETTE,
        REFRESH
    }

    /// <summary>
    /// Values start at 5, so default(OpenValueType), 0, matches no member.
    /// </summary>
    public enum OpenValueType
    {
        GoldTyp = 5,
        AlloyType = 6,
        DiamondType = 7,
    }

    /// <summary>
    /// The _1, _2 and _3 groups repeat the same five fields, so code filling one group must use the
    /// matching suffix on each field. The string fields are null in a default struct.
    /// </summary>
    public struct StrengthMsg
    {

        public int mCost;//当前银币使用量（不需要）        
        public int mCost1;//当前合金使用量增加量（不用了）
        public int mRate;//成功率  
        public int mAttrNameIndex_1; //属性的提升类型(除属性以外的)
        public string mAttrName_1;//属性的名字
        public int mType_1; //类型
        public string mAttrValue_1;//提高的属性的值
        public int mAttrInitValue_1; //提高静态属性的原始值
        //属性提升类型(属性的)
        public int mAttrNameIndex_2;
        public string mAttrName_2;
        public int mType_2;
        public string mAttrValue_2;
        public int mAttrInitValue_2;
        //属性提升类型(活动属性)
        public int mAttrNameIndex_3;
        public string mAttrName_3;
        public int mType_3;
        public string mAttrValue_3;
        public int mAttrInitValue_3;


    }



    public struct Info
    {
        public string msgId;
        public int pos;
        public string sResid;
    }

    /// <summary>
    /// With no access modifier this enum is internal, unlike the public enums around it.
    /// </summary>
    enum UnitOpenType
    {
        Free_Open,
        Money_Open,
        Gold_Open,
    }


}

namespace TankUnity.DebugUtil
{
    /// <summary>
    /// A logger implements one method that takes the text to log.
    /// </summary>
    public interface IDebugLogable
    {
        void OnLog(string log);
    }
}
