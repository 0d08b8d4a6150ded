/*
 * Holds only integer constants, so they work as switch case labels and compare directly with a
 * message's mCmd. Each value is paired with the GameMessageEvent member named in its comment, so
 * changing one value alone breaks that pairing.
 */
namespace TankUnity
{
    /// <summary>
    /// 聊天界面按钮发给 OnChatMessageUpdate 的本地命令（GameMessageEvent 的值）。
    /// 点名字后的弹出面板：私聊（OnClickChatSelSiliao）、约战邀请（OnClickChatSelYaoqing），
    /// 其余按钮是 OnClickChatPopItem：加好友、战队邀请、挑战，管理员的禁言、封号、踢人。
    /// </summary>
    public static class OperateType
    {
        /// <summary>
        /// The values are not contiguous: 58, 59, 63 and 70 have no constant here.
        /// </summary>
        public const int JS_Type_GuanbiLiaoTian = 56;      // UI_Depot_Chat_CloseChat：关闭聊天
        public const int JS_Type_QieHuanYeMian = 57;       // UI_Depot_Chat_ShowMsgByYeMian：切换页面
        public const int JS_Type_DianJiLiaoTian = 60;      // UI_Depot_Chat_ShowSelPanle：点击名字，弹出面板
        public const int JS_Type_MibiLiaoTian = 61;        // UI_Depot_Chat_JuntuanYaoqing：军团邀请（未开放）
        public const int JS_Type_YaoQingLiaoTian = 62;     // UI_Depot_Chat_Siliao：私聊
        public const int JS_Type_XinXi = 64;               // UI_Depot_Chat_AddFriend：加为好友
        public const int JS_Type_SheMianDa = 65;           // UI_Depot_Chat_ZhanduiYaoqing：战队邀请
        public const int JS_Type_JoinRoom = 66;            // UI_Depot_Chat_YueZhan：约战邀请
        public const int JS_Type_JinYan = 67;              // UI_Depot_Chat_JinYan：禁言
        public const int JS_Type_Jubao = 68;               // UI_Depot_Chat_FengHao：封号
        public const int JS_Type_SiXin = 69;               // UI_Depot_Chat_TiRen：踢人
        public const int JS_Type_Send = 71;                // UI_Depot_Chat_SendMsg：发送
        public const int JS_Type_QuXiaoMianDa = 72;        // UI_Depot_Chat_TiaoZhan：挑战
    }
}
