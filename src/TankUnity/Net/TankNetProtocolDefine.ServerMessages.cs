/*
 * Fills the receive-side table held by TankNetProtocolManager.INSTANCE. Each generic AddProtocol
 * call binds a pair of numbers to one server-message type, and each non-generic call passes a bare
 * pair with no type. All the work happens in one static method that runs the calls in a fixed,
 * unsorted order and returns nothing, so a change means adding, removing or editing a single call.
 * The first number groups related types; for example, every PROTO_ARENA_BUFF entry uses 55. The
 * second number picks one entry within that group. Nothing in the method guards against a second
 * run, which would repeat every call.
 */
namespace TankUnity.Net
{
    /// <summary>
    /// 协议工厂，负责协议的映射，生成实体
    /// 自动生成的代码
    /// </summary>
    public static partial class TankNetProtocolDefine
    {
        /// <summary>
        /// 初始化TankNet客户端通讯协议
        /// </summary>
        public static void InitializeTankNetProtocolSM()
        {
            // The flag only decides whether the log line is written. The registrations below run
            // either way, so turning debug logging off never skips any part of the table.
            if (DebugUtil.DebugLogWindow.IS_DEBUG_LOG)
            {
                // This text names the server-message table, which separates it in the debug log
                // from the client-message table, since that method logs a different string.
                DebugUtil.DebugLogWindow.Log("InitializeTankNetProtocolServer");
            }

            // Entries are not sorted. This (20, 105) pair comes first, while (20, 100) to (20,
            // 104) appear much further down, so find a pair by searching the whole method rather
            // than by where you expect it to be.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROOM_LOGIN.TSM_ROOM_WAIT>(20, 105);
            // Group 52 holds most PROTO_ARENA_LOGIC types, and its second numbers span a wide
            // range: 0 to 3, then 100 to 172. This voice pair takes 170 and 171, and 172 is
            // registered further down for TSM_ARENA_VOICE_SET.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_VOICE>(52, 170);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_VOICE_SWITCH>(52, 171);
            // PROTO_ARENA_BUFF fills group 55 with consecutive second numbers 1 to 7. Groups 53
            // and 56 also start at 1, so second number 1 alone does not identify a type; only the
            // full pair does.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_BUFF.TSM_HERO_BUFFLIST>(55, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_BUFF.TSM_HERO_ADDBUFF>(55, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_BUFF.TSM_HERO_DELBUFF>(55, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_BUFF.TSM_HERO_UPDATEDURA>(55, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_BUFF.TSM_VIEW_BUFFLIST>(55, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_BUFF.TSM_VIEW_ADDBUFF>(55, 6);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_BUFF.TSM_VIEW_DELBUFF>(55, 7);
            // PROTO_ARENA_FIGHTPROP takes group 53 with second numbers 1 to 3. For example, (53,
            // 2) maps to TSM_HERO_PROPCHANGE, while (55, 2) just above maps to TSM_HERO_ADDBUFF.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_FIGHTPROP.TSM_HERO_PROPLIST>(53, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_FIGHTPROP.TSM_HERO_PROPCHANGE>(53, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_FIGHTPROP.TSM_VIEW_PROPCHANGE>(53, 3);
            // PROTO_ARENA_ITEM uses group 56 with second numbers 1 to 4. Its TSM_ITEM_UPDATE has
            // the same short name as PROTO_ITEM_PACK.TSM_ITEM_UPDATE under (39, 4); only the
            // enclosing class in the type argument tells them apart.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_ITEM.TSM_ITEM_LIST>(56, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_ITEM.TSM_ITEM_UPDATE>(56, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_ITEM.TSM_ITEM_DEL>(56, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_ITEM.TSM_ITEM_PUBLIC_CD>(56, 4);
            // Group 2 collects the PROTO_LOGIN types. This (2, 108) entry is listed ahead of the
            // rest of the group, whose typed entries sit at second numbers 100 to 107 further
            // down.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_LOGIN.TSM_LOGIN_CHANNEL_PARAM>(2, 108);
            // The non-generic overload passes only the two numbers and no type argument. To tie a
            // message class to (51, 100), the call would have to take the generic form its
            // neighbours use.
            TankNetProtocolManager.INSTANCE.AddProtocol(51, 100);
            // PROTO_ARENA_LOAD types fill (51, 101) to (51, 105) in ascending order, directly
            // after the typeless (51, 100).
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOAD.TSM_ARENA_LOAD_BEGIN>(51, 101);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOAD.TSM_ARENA_LOAD_PROGRESS>(51, 102);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOAD.TSM_ARENA_LOAD_MESSAGE>(51, 103);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOAD.TSM_ARENA_LOAD_ONLINE>(51, 104);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOAD.TSM_ARENA_LOAD_READY>(51, 105);
            // Three consecutive typeless pairs, (52, 100) to (52, 102), open the arena-logic
            // range, which continues with TSM_ARENA_SELF_HERO at (52, 110).
            TankNetProtocolManager.INSTANCE.AddProtocol(52, 100);
            TankNetProtocolManager.INSTANCE.AddProtocol(52, 101);
            TankNetProtocolManager.INSTANCE.AddProtocol(52, 102);
            // In this region, arena-logic second numbers come in bands of ten: 110 to 114, 120 to
            // 123, 130 to 133 and 140 to 149, plus single entries at 150 and 160. Several band
            // members are registered further down rather than beside their neighbours.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_SELF_HERO>(52, 110);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_APPEAR>(52, 111);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_DISAPPEAR>(52, 112);
            // The four movement and reset types take (52, 120) to (52, 123). The client-side
            // TCM_ARENA_MOVE family uses (52, 0) to (52, 2) in the separate sender table instead.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_MOVE>(52, 120);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_MOVE_SYN>(52, 121);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_MOVE_STOP>(52, 122);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_RESET_POSITION>(52, 123);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_TURRET>(52, 130);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_ATTACK>(52, 131);
            // Second numbers 140 to 145 run in order here and 148 follows directly. 146 and 147
            // (TSM_ARENA_ATTACKEFFECT and TSM_ARENA_GOLDRELIVE) and 149 are registered further
            // down, so the 140s band is only filled after the whole method has run.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_HERO_HP>(52, 140);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_ATTACKDAMAGE>(52, 141);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_INCHP>(52, 142);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_DECHP>(52, 143);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_DIE>(52, 144);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_RELIVE>(52, 145);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_VIEW_HP>(52, 148);
            // Group 50 holds arena login: (50, 100) is typeless and (50, 101) carries
            // TSM_ARENA_LOGINFAIL.
            TankNetProtocolManager.INSTANCE.AddProtocol(50, 100);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIN.TSM_ARENA_LOGINFAIL>(50, 101);
            // PROTO_MEMBER.TSM_MEMBER_LIST is bound here under (54, 1) and again under (40, 0)
            // further down, so one type can stand behind two pairs. The neighbouring (54, 2) takes
            // its type from PROTO_ARENA_MEMBER instead.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_LIST>(54, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_MEMBER.TSM_MEMBER_CHGSTATUS>(54, 2);
            // Group 43 starts at second number 0, unlike the arena groups, which start at 1 or
            // 100. (43, 1) is typeless, and 2 to 4 carry PROTO_ARMYGROUP types.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARMYGROUP.TSM_ARMYGROUP_INIT>(43, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol(43, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARMYGROUP.TSM_ARMYGROUP_INVITE_CONFIRM>(43, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARMYGROUP.TSM_ARMYGROUP_CHANNEL>(43, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARMYGROUP.TSM_ARMYGROUP_CHAT>(43, 4);
            // Groups 42 and 46 both number from 0: (42, 0) and (42, 1) for PROTO_BATTLEREPORT, and
            // (46, 0) and (46, 1) for PROTO_CHAT. A typeless (46, 2) is registered much further
            // down.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_BATTLEREPORT.TSM_RECENTLIST>(42, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_BATTLEREPORT.TSM_BATTLEREPORT>(42, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHAT.TSM_CHAT>(46, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHAT.TSM_SYSMESSAGE>(46, 1);
            // Group 254 is far above every other first number in this table. It holds PROTO_COMMON
            // types at 0 to 3 and 5 here, and (254, 4) is added a few entries later with
            // TSM_COMMON_MESSAGE_GOLD.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_COMMON.TSM_COMMON_MESSAGE>(254, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_COMMON.TSM_COMMON_TIMING>(254, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_COMMON.TSM_COMMON_COUNTDOWN>(254, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_COMMON.TSM_COMMON_CANCEL>(254, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_COMMON.TSM_COMMON_TIME_PAUSE>(254, 5);
            // (38, 1) is the only group-38 entry, so this table has nothing under (38, 0).
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_GOLD.TSM_GOLD_UPDATE>(38, 1);
            // PROTO_ITEM_PACK uses group 39 with consecutive second numbers 0 to 4. The client
            // requests in the same group use only 0 and 1 in the sender table.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ITEM_PACK.TSM_ITEM_PACK>(39, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ITEM_PACK.TSM_ITEM_MOVE>(39, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ITEM_PACK.TSM_ITEM_ADD>(39, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ITEM_PACK.TSM_ITEM_DEL>(39, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ITEM_PACK.TSM_ITEM_UPDATE>(39, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_COMMON.TSM_COMMON_MESSAGE_GOLD>(254, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol(2, 105);
            // Group 40 second numbers 13 and 14 are registered before 0 to 12, which appear
            // together a little further down.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_UPDATE>(40, 13);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_SKILL_WASH>(40, 14);
            // The typed PROTO_LOGIN block registers 104 to 106, then 100 to 103, then 107.
            // Together with (2, 108) above, group 2 covers 100 to 108 on this side.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_LOGIN.TSM_LOGIN_VERSION>(2, 104);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_LOGIN.TSM_LOGIN_WGLIST>(2, 105);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_LOGIN.TSM_LOGIN_UPDATEURL>(2, 106);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_LOGIN.TSM_LOGIN_READY>(2, 100);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_LOGIN.TSM_LOGIN_LOGINOK>(2, 101);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_LOGIN.TSM_LOGIN_LOGINFAIL>(2, 102);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_LOGIN.TSM_LOGIN_SVRLIST>(2, 103);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_LOGIN.TSM_LOGIN_SHAREGAME>(2, 107);
            // (40, 0) to (40, 12) run in ascending order. With 13 and 14 above, they give
            // PROTO_MEMBER a gap-free range of 0 to 14 in group 40.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_LIST>(40, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_ADD>(40, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_DEL>(40, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_SELECT_UPDATE>(40, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_LEVEL_UPDATE>(40, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_SKILL_UPDATE>(40, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_RECRUIT_EXPENSE>(40, 6);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_RECRUIT_FREE>(40, 7);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_RECRUIT_RETURN>(40, 8);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_DEVOUR_VALUE>(40, 9);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_ADDSKILL>(40, 10);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_SKILL_EXTRACT_LIST>(40, 11);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MEMBER.TSM_MEMBER_SKILL_EXTRACT_UPDATE>(40, 12);
            // (45, 2) is typeless, and the PROTO_OFFLINEMSG types follow at 3 to 6. This table has
            // no group-45 entry at 0 or 1, while the sender table uses 1 to 5 in the same group
            // for client requests.
            TankNetProtocolManager.INSTANCE.AddProtocol(45, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_OFFLINEMSG.TSM_MSGLIST>(45, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_OFFLINEMSG.TSM_APPEND>(45, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_OFFLINEMSG.TSM_REMOVE>(45, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_OFFLINEMSG.TSM_REMOVEITEM>(45, 6);
            // PROTO_RANKING takes (47, 1) for a result type and (47, 2) for an error type. The
            // client requests use the same two second numbers in the sender table.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_RANKING.TSM_RANK_RESULT>(47, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_RANKING.TSM_RANK_ERR>(47, 2);
            // Group 20 continues here with 100 to 102, where (20, 101) is typeless. 103 and 104
            // come much later with TSM_ROOM_LOGIN2OK and TSM_ROOM_SERVERID.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROOM_LOGIN.TSM_ROOM_READY>(20, 100);
            TankNetProtocolManager.INSTANCE.AddProtocol(20, 101);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROOM_LOGIN.TSM_ROOM_LOGINFAIL>(20, 102);
            // Group 25 follows the group-20 layout: typed PROTO_MATCH entries at (25, 100) and
            // (25, 102) sit around a typeless (25, 101). (25, 103) is the final call of the
            // method.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MATCH.TSM_ROOM_MATCH_ENTER>(25, 100);
            TankNetProtocolManager.INSTANCE.AddProtocol(25, 101);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MATCH.TSM_ROOM_MATCH_START>(25, 102);
            // Group 21 is the PROTO_SUMMONER block. Second numbers 100 to 104 and 108 to 114 come
            // first, then 105 to 107 and 119, and 115 to 118 are added further down. Once all are
            // in, the group covers 100 to 119 without gaps.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_SUMMONER>(21, 100);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_CREATESUMMONFAIL>(21, 101);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_MESSAGE>(21, 102);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_LEVEL>(21, 103);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_EXP>(21, 104);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_SUMFIGHTCOUNT>(21, 108);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_LASTFIGHTTIME>(21, 109);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_KILLCOUNT>(21, 110);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_DAMAGE>(21, 111);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_DIECOUNT>(21, 112);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_ATKCOUNT>(21, 113);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_ATKOKCOUNT>(21, 114);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_SILVER>(21, 105);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_FUEL>(21, 106);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_RESEXP>(21, 107);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_MEDAL>(21, 119);
            // Groups 44 and 41 each hold a single type at second number 0.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROWLOGIN.TSM_ROWLOGIN_AWARD>(44, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SETTING.TSM_SETTING>(41, 0);
            // PROTO_ROOM_SHOP uses group 36 at 0 and 1 here. (36, 2) for
            // TSM_ROOM_SHOP_CURRENCYPACK is registered further down.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROOM_SHOP.TSM_ROOM_SHOP_INIT>(36, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROOM_SHOP.TSM_ROOM_SHOP_UPDATE>(36, 1);
            // Group 35 is the largest PROTO_TANK block, and its second numbers are scattered
            // across the method. Once all are registered, they cover 0 to 25 except 10 and 22,
            // which have no entry on this side.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_LIST>(35, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_ADD>(35, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_DEL>(35, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_SELECT>(35, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_SELECT_APPEND>(35, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_SELECT_REMOVE>(35, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_INTENSIFY>(35, 6);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_INTENSIFY_UPDATE>(35, 7);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_DURABLE_UPDATE>(35, 8);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_ORNAMENT_UPDATE>(35, 9);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_SELECT_COUNT>(35, 11);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_ORNAMENT_LIST>(35, 12);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_ORNAMENT_ADD>(35, 13);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_ORNAMENT_DEL>(35, 14);
            // (35, 21) and (35, 17) break the ascending run. 15, 16, 18, 19, 20 and 23 are added
            // further down in separate places.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_INTENSIFY_STAR>(35, 21);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_GOLDTANK_LIST>(35, 17);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_HOTSELL>(35, 24);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_EVOLUTION_UPDATE>(35, 25);
            // PROTO_VIP uses (37, 0) and (37, 1), while the PROTO_NEWVIP types further down take
            // group 58 at 2 and 3.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_VIP.TSM_VIP_INFO>(37, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_VIP.TSM_VIP_DATA>(37, 1);
            // PROTO_ARENA_REPORT uses group 57 at 0 to 2 here. 3 and 4 are registered later for
            // TSM_REPORT_KILLER and TSM_REPORT_UPDATE_PLAYER_CAMP.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_REPORT.TSM_REPORT_INIT>(57, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_REPORT.TSM_REPORT_CAMP_UPDATE>(57, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_REPORT.TSM_REPORT_PLAYER_UPDATE>(57, 2);
            // These five arena-logic types fill slots left open in the group-52 bands above: 146
            // between 145 and 148, then 160 and 150, then 113 and 114 after 112.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_ATTACKEFFECT>(52, 146);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_BUILD_BROKEN>(52, 160);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_TRIGGER>(52, 150);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_APPEAR_OBJ>(52, 113);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_AIRRESUPPLY>(52, 114);
            // (34, 1) is the only group-34 entry in this table.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_LIMIT.TSM_CLIENT_LIMIT>(34, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_GOLDRELIVE>(52, 147);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_INTENSIFY_COOLDOWN>(35, 16);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROOM_SHOP.TSM_ROOM_SHOP_CURRENCYPACK>(36, 2);
            // PROTO_FUELSHOP uses group 49, listed as 1 before 0. The sender table has only a
            // typeless (49, 0) for this group.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FUELSHOP.TSM_FUELSHOP_COUNTDOWN>(49, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FUELSHOP.TSM_FUELSHOP_INFO>(49, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROOM_LOGIN.TSM_ROOM_LOGIN2OK>(20, 103);
            // (33, 1) is the only group-33 entry in this table.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_GUIDANCE.TSM_GUIDANCE>(33, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_CARPORT_PRICE>(35, 15);
            // PROTO_BUSINESS takes group 59 at 2, 1 and 3. (59, 4) for TSM_DELIVER_URL is
            // registered further down.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_BUSINESS.TSM_BUSINESS>(59, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_BUSINESS.TSM_INITITEM>(59, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_BUSINESS.TSM_INITITEM_NEW>(59, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol(46, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TASK_INFO.TSM_ACTIVE_INIT>(60, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TASK_INFO.TSM_ACTIVE_DRAW>(60, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROOM_LOGIN.TSM_ROOM_SERVERID>(20, 104);
            // PROTO_TASK_INFO in group 60 uses second numbers 1 to 8 across this stretch, in no
            // fixed order. Second number 9 follows much later with TSM_ASSESS.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TASK_INFO.TSM_Task_INIT>(60, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TASK_INFO.TSM_TASK_DRAW>(60, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TASK_INFO.TSM_ACTIVE_DRAW>(60, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TASK_INFO.TSM_ACTIVE_INIT>(60, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TASK_INFO.TSM_NoticeInit>(60, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TASK_INFO.TSM_TaskActiveNotice>(60, 6);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TASK_INFO.TSM_TASK_ACTIVE_DRAW>(60, 7);
            // PROTO_TANK_JoinUp uses group 61 with second numbers 1 to 5, listed as 2, 3, 1, 5, 4.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK_JoinUp.TSM_JOIN_ConsumptionStatistics>(61, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK_JoinUp.TSM_JOIN_GiveStatistics>(61, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK_JoinUp.TSM_JOIN_RechargeStatistics>(61, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK_JoinUp.TSM_JOIN_BuyItem>(61, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK_JoinUp.TSM_JOIN_UseItem>(61, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TASK_INFO.TSM_GIFT_DRAW>(60, 8);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_VOICE_SET>(52, 172);
            // (21, 115) to (21, 117) fill part of the gap left in the group-21 summoner block
            // above. 118 comes later with TSM_ROOM_UPDATE_MERITORIOUS.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_RES_NAME_CHANGE>(21, 115);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_SET_NAME_ERR>(21, 116);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_NAME>(21, 117);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_INTENSIFY_EXPENSE>(35, 18);
            // PROTO_NEWVIP occupies (58, 2) and (58, 3). The sender table uses (58, 2) for its own
            // client type.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_NEWVIP.TSM_VIP_INFOE>(58, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_NEWVIP.TSM_VIP_PRICEINFO>(58, 3);
            // Group 67 holds PROTO_CORPS. Its second numbers form separate runs, 0 to 3, 11 to 17,
            // 20 to 25, 31 and 32, and 41 to 48, plus 98 and 99 at the top.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_COMMOND_ASK_CONTENT>(67, 98);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_UPDATE_ALL>(67, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_UPDATE_CONFIG>(67, 99);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_QUIT>(67, 22);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.MemberCorpsInfo>(67, 23);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_MEMBER_DEL>(67, 24);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_MEMBER_TRANSFER>(67, 25);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_UPDATE_NUMBER>(67, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_UPDATE_POINT>(67, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_UPDATE_RANK>(67, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_LEVEL>(67, 11);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_RD_LEVEL>(67, 12);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_VIP_STATE>(67, 13);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_GAME_STATE>(67, 14);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_LEAGUE_STATE>(67, 15);
            // (67, 20) and (67, 21) are typeless pairs. They sit between the typed member updates
            // at 11 to 17 and the entries at 22 to 25.
            TankNetProtocolManager.INSTANCE.AddProtocol(67, 20);
            TankNetProtocolManager.INSTANCE.AddProtocol(67, 21);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_CHAT>(67, 31);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_INVITE_FRIEND>(67, 32);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_POINT>(67, 16);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_UPDATE_MY_POINT>(67, 17);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_COMMOND_CORPS_LIST>(67, 41);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_COMMOND_MEMBER_APPLY>(67, 42);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_COMMOND_MESSAGE>(67, 43);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_COMMOND_MEMBER_APPOINT>(67, 44);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_COMMOND_APPLY_LIST>(67, 45);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_COMMOND_CHANGE_TYPE>(67, 47);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_COMMOND_APPLY_EXE>(67, 46);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_MEMBER_ADD>(67, 23);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS.TSM_CORPS_COMMOND_CORPS_LIST_CANJOIN>(67, 48);
            // PROTO_FRIEND uses group 63 with second numbers 1 and 3 to 13, in no fixed order. No
            // entry here uses (63, 2), and the sender table binds its own group-63 numbers to
            // client types.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FRIEND.TSM_FRIEND_LIST>(63, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FRIEND.TSM_FRIEND_INFO>(63, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FRIEND.TSM_FRIEND_APPEND>(63, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FRIEND.TSM_FRIEND_DETAIL>(63, 10);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FRIEND.TSM_FRIEND_REMOVE>(63, 6);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FRIEND.TSM_FRIEND_MOVE>(63, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FRIEND.TSM_FRIEND_QUICK_ADD>(63, 8);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FRIEND.TSM_FRIEND_QUICK_REMOVE>(63, 9);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FRIEND.TSM_FRIEND_CHAT>(63, 11);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FRIEND.TSM_FRIEND_OFFLINE_MSG>(63, 12);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FRIEND.TSM_FRIEND_LINE_CHG>(63, 7);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_FRIEND.TSM_FRIEND_PRIVATE_CHAT>(63, 13);
            // Group 64 is PROTO_CUSTOMTEAM: typed entries at 1 to 4, 7 to 9 and 12, typeless ones
            // at 5, 6, 11 and 13, and nothing at 10.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMTEAM.TSM_CUSTOMTEAM_INFO>(64, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMTEAM.TSM_MENBER_INFO>(64, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMTEAM.TSM_SEND_CHAT>(64, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMTEAM.TSM_INVITE_FRIEND>(64, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMTEAM.TSM_ADD_MENBER>(64, 7);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMTEAM.TSM_REMOVE_MENBER>(64, 8);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMTEAM.TSM_UPDATE_MENBER>(64, 9);
            // These four pairs carry no type argument, so the manager receives only the numbers
            // for them.
            TankNetProtocolManager.INSTANCE.AddProtocol(64, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol(64, 6);
            TankNetProtocolManager.INSTANCE.AddProtocol(64, 13);
            TankNetProtocolManager.INSTANCE.AddProtocol(64, 11);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMTEAM.TSM_RETURN_WAIT_TIME>(64, 12);
            // PROTO_ROULETTE takes group 66. Together with the entries just below, its types cover
            // second numbers 1 to 8.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_FREETIMES>(66, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_ROULETTE>(66, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_STOPPOS>(66, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_REWARDS>(66, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_LIMIT>(66, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_FREETIMES>(66, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_ROULETTE>(66, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_STOPPOS>(66, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_REWARDS>(66, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_LIMIT>(66, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_STOPPOS10>(66, 6);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_FIRST_SHOOT>(66, 7);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ROULETTE.TSM_IMGLIST>(66, 8);
            // (35, 19), (35, 20) and (35, 23) are the tank-parts types, and they fill three of the
            // gaps in the group-35 range.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_PARTS_CHG>(35, 19);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_PARTS_SLOT_COUNT>(35, 20);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TANK.TSM_TANK_PARTS_SLOT_PRICE>(35, 23);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_REPORT.TSM_REPORT_KILLER>(57, 3);
            // Group 68 holds PROTO_CORPS_LEAGUE, with second numbers covering 0 to 17 plus 99. Two
            // types each stand behind two pairs: TSM_CORPS_RANKING_INFO at 1 and 3, and
            // TSM_CORPS_MEMBER_RANKING_INFO at 0 and 2.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_FINISH_TIME>(68, 12);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_UPDATE_LEAGUE_CONFIG>(68, 99);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_INFO>(68, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_INFO>(68, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_INFO_LW>(68, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_TOP>(68, 6);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_INFO_BY_ID>(68, 7);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT>(68, 10);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT_BY_ORDER>(68, 14);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_MEMBER_RANKING_INFO>(68, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_MEMBER_RANKING_INFO>(68, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_MEMBER_INFO_LW>(68, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_MEMBER_TOP>(68, 8);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_MEMBER_GIFT>(68, 9);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_STAGE_LIST>(68, 11);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_FINISH_TIME>(68, 12);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT_BY_ID>(68, 13);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_MEMBER_TOP20>(68, 15);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_CORPS_GIFT_LIST>(68, 16);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_RANKING_GIFT_CAN_GET>(68, 17);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CORPS_LEAGUE.TSM_CORPS_UPDATE_LEAGUE_CONFIG>(68, 99);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_SUMMONER.TSM_ROOM_UPDATE_MERITORIOUS>(21, 118);
            // PROTO_GIFTPACKAGESHOP uses group 69 with second numbers 1 to 5, listed as 1, 4, 3,
            // 2, 5.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_GIFTPACKAGESHOP.TSM_GIFTPACKAGESHOP_INFO>(69, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_GIFTPACKAGESHOP.TSM_GETITEM_LIST>(69, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_GIFTPACKAGESHOP.TSM_GIFTPACKAGESHOP_INFO_NEW>(69, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_GIFTPACKAGESHOP.TSM_GIFTPACKAGESHOP_REFRESH>(69, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_GIFTPACKAGESHOP.TSM_GIFTPACKAGESHOP_PAGE>(69, 5);
            // (52, 149) is the last entry of the group-52 140s band.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_VIEW_MENBER_SKILL>(52, 149);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_BUSINESS.TSM_DELIVER_URL>(59, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TASK_INFO.TSM_ASSESS>(60, 9);
            // PROTO_CHANNEL_GIFT takes group 70 at 0 to 2, the same three second numbers the
            // sender table uses in group 70.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHANNEL_GIFT.TSM_CHANNEL_GIFT_ECHO>(70, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHANNEL_GIFT.TSM_CHANNEL_GIFT_INFO>(70, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHANNEL_GIFT.TSM_CHANNEL_GIFT_GET>(70, 2);
            // PROTO_MODULE uses group 65 at 1 to 3, while the sender table has only (65, 1).
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MODULE.TSM_MODULE_OPEN>(65, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MODULE.TSM_MODULE_UPDATE>(65, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MODULE.TSM_MODULE_CLOSE>(65, 3);
            // PROTO_CUSTOMROOM uses group 62 at 1 to 5 here. The sender table uses group 62 from 1
            // up to 17 for client requests.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMROOM.TSM_CHALLENGE>(62, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMROOM.TSM_CUSTOMROOM_INFO>(62, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMROOM.TSM_CUSTOMROOM_LIST>(62, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMROOM.TSM_MENBER_INFO>(62, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CUSTOMROOM.TSM_SEND_CHAT>(62, 4);
            // PROTO_CHALLENGE_ROOM fills group 71 at 0 to 11, 13 and 14, in no fixed order. (71,
            // 12) has no entry on this side.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_CHANGE_MAP_REPLY>(71, 10);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_CHANGE_TANK_REPLY>(71, 9);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_CONFIRM_DEST>(71, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_CONFIRM_SOUR>(71, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_ROOM_ADD_PLAYER>(71, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_ROOM_GO_REPLY>(71, 7);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_ROOM_INFO>(71, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_ROOM_INVITE>(71, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_ROOM_KICK_REPLY>(71, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_ROOM_QUIT_REPLY>(71, 8);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_ROOM_READY_REPLY>(71, 6);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_CHAT>(71, 11);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_CREATE_REPLY>(71, 13);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_LEACHER_CHANGE>(71, 14);
            // (52, 132) and (52, 133) complete the 130s band, which began with the turret and
            // attack types at 130 and 131.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_ATTACKSTOP>(52, 132);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_CURRCLIPCAPACITY>(52, 133);
            // PROTO_BLACK_MARKET takes group 72 at 1 to 3 in ascending order.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_BLACK_MARKET.TSM_BLACK_MARKET_APPEAR>(72, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_BLACK_MARKET.TSM_BLACK_MARKET_LIST>(72, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_BLACK_MARKET.TSM_BLACK_MARKET_BUY_ITEM_RESULT>(72, 3);
            // PROTO_CLIENT_CHALLENGE uses group 32 at second numbers 1 to 8, listed in no fixed
            // order.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CLIENT_CHALLENGE.TSM_CHALLENGE_COOLDOWN>(32, 4);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CLIENT_CHALLENGE.TSM_PLAYER_INFO>(32, 7);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CLIENT_CHALLENGE.TSM_PLAYER_LIST>(32, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CLIENT_CHALLENGE.TSM_RANKING_MSG>(32, 5);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CLIENT_CHALLENGE.TSM_SELECT_TANK>(32, 6);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CLIENT_CHALLENGE.TSM_WINNER_LIST>(32, 3);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CLIENT_CHALLENGE.TSM_WINNER_LIST_S>(32, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_CLIENT_CHALLENGE.TSM_CONFIG>(32, 8);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_REPORT.TSM_REPORT_UPDATE_PLAYER_CAMP>(57, 4);
            // Group 52 also uses low second numbers 0 to 3 for four types, listed as 2, 0, 1, 3.
            // These sit far below the 100-and-up bands used by the other arena-logic types in this
            // table.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_REPORT_COMMODITYINFOINIT>(52, 2);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_MUTATION>(52, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_BUYCOMMODITYOK>(52, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_ARENA_LOGIC.TSM_ARENA_ACT_SKILL_INFO>(52, 3);
            // PROTO_RANK_BATTLE_POINT takes group 73 at 1, 0 and 2. The two PROTO_TESTDRIVE
            // entries in group 74 sit between them.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_RANK_BATTLE_POINT.TSM_RANK_BATTLE_POINT_GIFT>(73, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_RANK_BATTLE_POINT.TSM_RANK_BATTLE_POINT_RESULT>(73, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TESTDRIVE.TSM_TESTDRIVE_INFO>(74, 0);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_TESTDRIVE.TSM_TESTDRIVE_ITEM>(74, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_RANK_BATTLE_POINT.TSM_RANK_BATTLE_POINT_NUM>(73, 2);
            // PROTO_RESOURCE_PLUNDER uses group 75 at 1 and 2, the same second numbers its client
            // requests use in the sender table.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_RESOURCE_PLUNDER.TSM_SYNC_BASE_DATA>(75, 1);
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_RESOURCE_PLUNDER.TSM_SYNC_DROP_DATA>(75, 2);
            // This adds a fourth group-25 entry after 100 to 102. As the final call, it completes
            // the receive-side table for this method.
            TankNetProtocolManager.INSTANCE.AddProtocol<PROTO_MATCH.TSM_ROOM_MODE_OPEN_CONFIG>(25, 103);
        }
    }
}
