namespace TankUnity
{
    /// <summary>
    /// 场景物体所在的层。与 GameManager.LAYER_* 一致：敌方坦克 9，摄像机碰撞体 22；
    /// 会挡住摄像机视线、需要变透明的物体放在 17 层。
    /// </summary>
    public enum MapLayer
    {
        TANK = GameManager.LAYER_TANK_ENIMY,
        ALPHA_DETECT = 17,
        CAMERA_COLLIDER = GameManager.LAYER_CAMERACOLLIDER,
    }

    /// <summary>
    /// 坦克种类（强化界面的页签 0..2），NET 是小地图上网络/AI 坦克的标记。
    /// </summary>
    public enum TankType
    {
        TANK_TYPE_COMMON = 0,
        TANK_TYPE_HEAVY = 1,
        TANK_TYPE_SUPER_HEAVY = 2,
        NET = 3,
    }

    /// <summary>
    /// 战场模式（ArenaPlayerManager.sMapMode）：3 是歼灭（观战）模式，4、5 是多阵营模式。
    /// </summary>
    public enum TankWarModel
    {
        TankWarModel_MengZhan = 1,      //混战
        TankWarModel_ShengHua = 2,      //生化
        TankWarModel_Default = 3,       //歼灭
        TankWarModel_Three_War = 4,     //三方混战
    }

    /// <summary>
    /// 画质档位，与 QualitySettings 的档位序号一致。
    /// </summary>
    public enum PhoneQuality
    {
        LOW = 0,
        MIDDLE = 1,
    }

    /// <summary>
    /// 界面发给主界面的本地消息：类型是界面消息 1002（ArenaManager 的 TankEnums.GameMsg_GameCache），
    /// 命令 1 是请求匹配（TankEnums.GameLogic_Match）。
    /// </summary>
    public enum eClient2UIMainMsg
    {
        eClient2UIMainuRequestPipei = 1,                //请求匹配
        eClient2UIMainSendTankXiangQingMsg = (int)ENUM_MobileMessage.EMESSAGE_ID_FRESH_TANKPROP,     //坦克详情（坦克信息界面显示 mObj 这辆坦克）
        eClient2UIMainCanSendMsgId = (int)GameMessageType.Game_UI_Message,
    }

    /// <summary>
    /// 战队（PROTO_CORPS，消息族 67）发往服务器的命令号。
    /// </summary>
    public enum enCorpsMessageType
    {
        TCM_CORPS_COMMOND_MEMBER_ADD = 3,
        TCM_CORPS_CHAT = 6,
    }

    /// <summary>
    /// 时间换算（秒）。
    /// </summary>
    public static class TimeDefines
    {
        public const int MIN_SECONDS = 60;
        public const int HOUR_SECONDS = 60 * MIN_SECONDS;
        public const int DAY_SECONDS = 24 * HOUR_SECONDS;
    }
}
