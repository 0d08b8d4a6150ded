/*
 * Fills the send-side table held by TankNetProtocolSender.INSTANCE. Each client-message type is
 * bound to a pair of numbers through the generic AddSenderProtocol, and bare pairs are handed over
 * through the non-generic overload. It has the same shape as InitializeTankNetProtocolSM but
 * writes to a different singleton. As a result, (52, 0) names TCM_ARENA_MOVE here but
 * TSM_ARENA_MUTATION on the receive side, and the two are entered in separate tables. Neither
 * method calls the other, and nothing stops this one from running twice, which would repeat every
 * call.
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
        /// 初始化TankNet客户端发送协议
        /// </summary>
        public static void InitializeTankNetProtocolCM()
        {
            // Only the log line depends on the flag; every AddSenderProtocol call below runs
            // whether or not debug logging is on.
            if (DebugUtil.DebugLogWindow.IS_DEBUG_LOG)
            {
                // This string differs from the one InitializeTankNetProtocolSM logs, so the two
                // table-building runs can be told apart in the debug log.
                DebugUtil.DebugLogWindow.Log("InitializeTankNet");
            }

            // Client-side second numbers in group 52 stay low, between 0 and 71, far from the
            // 100-and-up range the server types use in the same group. TCM_ARENA_VOICE takes 60,
            // and TCM_ARENA_VOICE_SET takes 61 further down.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_VOICE>(52, 60);
            // (51, 0) carries the load-progress type and (51, 1) is typeless. The receive side
            // uses group 51 from 100 up.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOAD.TCM_ARENA_LOAD_PROGRESS>(51, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(51, 1);
            // This is a typeless pair in login group 2. The typed requests TCM_LOGIN_LOGIN,
            // TCM_LOGIN_LOGIN_CHK and TCM_LOGIN_VERSION take 1, 2 and 4 further down.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(2, 5);
            // Arena inputs are spread over bands of ten. Movement uses 0 to 2, attack 10 to 13,
            // turret 20 and item use 30, while trigger, build-broken, voice, commodity purchase
            // and skill use 40, 50, 60 and 61, 70 and 71.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_MOVE>(52, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_MOVE_SYN>(52, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_MOVE_STOP>(52, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_ATTACK>(52, 10);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_ATTACKOK>(52, 11);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_TURRET>(52, 20);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_USEITEM>(52, 30);
            // Arena login is sent under (50, 1), and (54, 1) right after it is typeless.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIN.TCM_ARENA_LOGIN>(50, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(54, 1);
            // PROTO_ARMYGROUP requests in group 43 use second numbers 0 to 13 except 3. Pairs 0, 4
            // and 12 are passed without a type.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(43, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARMYGROUP.TCM_ARMYGROUP_CREATE>(43, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARMYGROUP.TCM_ARMYGROUP_APPLY>(43, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(43, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARMYGROUP.TCM_ARMYGROUP_NOTICE>(43, 5);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARMYGROUP.TCM_ARMYGROUP_UPORDOWN>(43, 6);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARMYGROUP.TCM_ARMYGROUP_DECLARATION>(43, 7);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARMYGROUP.TCM_ARMYGROUP_REVIEW>(43, 8);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARMYGROUP.TCM_ARMYGROUP_INVITE>(43, 9);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARMYGROUP.TCM_ARMYGROUP_INVITE_CONFIRM_AGREE>(43, 10);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARMYGROUP.TCM_ARMYGROUP_EXPEL>(43, 11);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(43, 12);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARMYGROUP.TCM_ARMYGROUP_ONLIE_NAME>(43, 13);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARMYGROUP.TCM_ARMYGROUP_CHAT>(42, 14);
            // Group 42 requests take 0 (typeless) and 1 (TCM_GET_REPORT), the same second numbers
            // the battle-report types use on the receive side.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(42, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_BATTLEREPORT.TCM_GET_REPORT>(42, 1);
            // The three PROTO_CHAT request types take (46, 0) to (46, 2). On the receive side,
            // (46, 2) is registered without a type, while here it carries TCM_CHAT_PRIVATE_NAME.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHAT.TCM_CHAT_PUBLIC>(46, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHAT.TCM_CHAT_PRIVATE_ID>(46, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHAT.TCM_CHAT_PRIVATE_NAME>(46, 2);
            // PROTO_ITEM_PACK requests use (39, 0) and (39, 1), while the receive side uses group
            // 39 from 0 to 4 for its own types.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ITEM_PACK.TCM_ITEM_MOVE>(39, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ITEM_PACK.TCM_ITEM_USE>(39, 1);
            // TCM_LOGIN_LOGIN is the first typed login request, at (2, 1). TCM_LOGIN_LOGIN_CHK
            // follows at (2, 2) a few entries later.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_LOGIN.TCM_LOGIN_LOGIN>(2, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(2, 3);
            // These three take 8 to 10 in group 40. Combined with 0 to 7 just below, member
            // requests cover 0 to 10, and (40, 3) is the one typeless pair among them.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_MEMBER.TCM_MEMBER_JOINUP>(40, 8);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_MEMBER.TCM_MEMBER_SKILL_WASH>(40, 9);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_MEMBER.TCM_MEMBER_SKILL_WASH_AFFIRM>(40, 10);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_LOGIN.TCM_LOGIN_LOGIN_CHK>(2, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_MEMBER.TCM_MEMBER_SELECT>(40, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_MEMBER.TCM_MEMBER_LEVELUP>(40, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_MEMBER.TCM_MEMBER_RECRUIT>(40, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(40, 3);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_MEMBER.TCM_MEMBER_DEVOUR_VALUE>(40, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_MEMBER.TCM_MEMBER_SKILL_ADD>(40, 5);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_MEMBER.TCM_MEMBER_SKILL_EXTRACT>(40, 6);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_MEMBER.TCM_MEMBER_SKILL_INLAY>(40, 7);
            // PROTO_OFFLINEMSG requests take group 45 at 1 to 5, with (45, 4) typeless. The
            // receive-side offline-message types use 3 to 6 in the same group.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_OFFLINEMSG.TCM_NEXTPAGE>(45, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_OFFLINEMSG.TCM_REMOVE>(45, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_OFFLINEMSG.TCM_GETITEM>(45, 3);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(45, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_OFFLINEMSG.TCM_SETOPEN>(45, 5);
            // Ranking requests use (47, 1) and (47, 2), the same pairs the receive side binds to
            // its result and error types.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_RANKING.TCM_RANK_ASK>(47, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_RANKING.TCM_RANK_ASK_OTHER>(47, 2);
            // Room login is sent at (20, 1), followed by a typeless (20, 2). TCM_ROOM_LOGIN2 takes
            // (20, 3) further down.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ROOM_LOGIN.TCM_ROOM_LOGIN>(20, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(20, 2);
            // The match request takes (25, 1), and 2 and 3 in the same group are typeless.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_MATCH.TCM_ROOM_MATCH_ENTER>(25, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(25, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(25, 3);
            // Summoner requests in group 21 use 1 to 4. 1, 2 and 4 are typed, and (21, 3) is
            // registered further down without a type.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_SUMMONER.TCM_ROOM_CREATESUMMONER>(21, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_SUMMONER.TCM_ROOM_CHANGEICON>(21, 2);
            // Settings use (41, 0) in both directions, but each direction binds its own type to
            // that pair.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_SETTING.TCM_SETTING>(41, 0);
            // Room-shop requests use group 36 at 0 to 3. 0 is typeless, and 3 for currency
            // purchase is registered further down.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(36, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ROOM_SHOP.TCM_ROOM_SHOP_BUY>(36, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ROOM_SHOP.TCM_ROOM_SHOP_SELL>(36, 2);
            // Tank requests in group 35 are spread over the method. Together they cover 1 to 18
            // with no entry at 8; 1 to 7 are here, and 9 to 18 appear in scattered places below.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_ADD>(35, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_SELECT>(35, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_INTENSIFY>(35, 3);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_REPAIR>(35, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_BUY_ORNAMENT>(35, 5);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_SELECT_COUNT>(35, 6);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_SELECT_ORNAMENT>(35, 7);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_SELL>(35, 17);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_EVOLUTION>(35, 18);
            // TCM_ARENA_BUILD_BROKEN and TCM_ARENA_TRIGGER take 50 and 40, while the receive-side
            // types of matching names use 160 and 150 in the same group.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_BUILD_BROKEN>(52, 50);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_TRIGGER>(52, 40);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ROOM_LOGIN.TCM_ROOM_LOGIN2>(20, 3);
            // (52, 12) is a typeless pair between TCM_ARENA_ATTACKOK at 11 and
            // TCM_ARENA_ATTACKSTOP at 13.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(52, 12);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_INTENSIFY_COOLDOWN_RESET>(35, 9);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ROOM_SHOP.TCM_ROOM_SHOP_BUY_CURRENCY>(36, 3);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_LOGIN.TCM_LOGIN_VERSION>(2, 4);
            // The fuel-shop group 49 has only this typeless pair on the send side, while the
            // receive side binds types to 0 and 1.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(49, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_BUSINESS.TCM_BUSINESS>(59, 1);
            // Task requests in group 60: 1, 2 and 7 are typeless, and 3, 4, 6 and 8 carry types,
            // with 8 being TCM_ASSESS further down. No entry uses 5.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(60, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TASK_INFO.TCM_ACTIVE_DRAW>(60, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(60, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TASK_INFO.TCM_TASK_DRAW>(60, 3);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TASK_INFO.TCM_GIFT_DRAW>(60, 6);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_LOGIN.TCM_LOGIN_GET_SVRLIST>(2, 3);
            // The voice-set request takes (52, 61), next to TCM_ARENA_VOICE at 60.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_VOICE_SET>(52, 61);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_SUMMONER.TCM_ROOM_SET_NAME>(21, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(21, 3);
            // TCM_TANK_INTENSIFY_ONEKEY and TCM_TANK_INTENSIFY_EXPENSE_ASK take 11 and 10 in group
            // 35, listed in reverse numeric order.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_INTENSIFY_ONEKEY>(35, 11);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_INTENSIFY_EXPENSE_ASK>(35, 10);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(60, 7);
            // TCM_VIP_OPERATION takes (58, 2), the pair the receive side binds to TSM_VIP_INFOE.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_NEWVIP.TCM_VIP_OPERATION>(58, 2);
            // Corps requests in group 67 form a gap-free range from 0 to 17. 1, 2, 8 and 9 are
            // typeless, and the rest carry PROTO_CORPS types.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(67, 9);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(67, 8);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_COMMOND_CREATE>(67, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(67, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(67, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_ADD>(67, 3);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_DEL>(67, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_TRANSFER>(67, 5);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_CHAT>(67, 6);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_ACCEPT_INVITE>(67, 7);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_COMMOND_CORPS_LIST>(67, 10);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPLY>(67, 11);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_COMMOND_MESSAGE>(67, 12);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPOINT>(67, 13);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_COMMOND_APPLY_LIST>(67, 14);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_COMMOND_CHANGE_TYPE>(67, 16);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_COMMOND_APPLY_EXE>(67, 15);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS.TCM_CORPS_COMMOND_CORPS_LIST_CANJOIN>(67, 17);
            // PROTO_FRIEND requests fill group 63 at 1 to 11, listed in no fixed order.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_FRIEND.TCM_FRIEND_FIND>(63, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_FRIEND.TCM_FRIEND_APPEND>(63, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_FRIEND.TCM_FRIEND_DETAIL>(63, 8);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_FRIEND.TCM_FRIEND_REMOVE>(63, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_FRIEND.TCM_FRIEND_MOVE>(63, 3);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_FRIEND.TCM_FRIEND_QUICK_ADD>(63, 6);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_FRIEND.TCM_FRIEND_QUICK_REMOVE>(63, 7);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_FRIEND.TCM_FRIEND_CHAT>(63, 5);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_FRIEND.TCM_FRIEND_MSG_GET>(63, 9);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_FRIEND.TCM_FRIEND_PRIVATE_CHAT>(63, 11);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_FRIEND.TCM_FRIEND_UPDATE>(63, 10);
            // Custom-team requests in group 64 cover 1 to 14. Those at 1 to 4, 8 to 11 and 13 are
            // typed, and 5, 6, 7, 12 and 14 are typeless.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMTEAM.TCM_CREATE_CUSTOMTEAM>(64, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMTEAM.TCM_INVITE_FRIEND>(64, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMTEAM.TCM_ACCEPT_INVITE>(64, 3);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMTEAM.TCM_DECLINE_INVITE>(64, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMTEAM.TCM_CHAT>(64, 8);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMTEAM.TCM_CHANGE_TANK>(64, 9);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMTEAM.TCM_CHANGE_MODE>(64, 10);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMTEAM.TCM_CHANGE_MAXNUM>(64, 11);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMTEAM.TCM_EXPEL_MENBER>(64, 13);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(64, 5);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(64, 6);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(64, 12);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(64, 7);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(64, 14);
            // The tank-parts requests take group 35 at 12 to 16, listed as 14, 15, 13, 12, 16.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_PARTS_PUTOFF>(35, 14);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_PARTS_INTENSIFY>(35, 15);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_PARTS_PUTON>(35, 13);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_PARTS_BUY>(35, 12);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TANK.TCM_TANK_PARTS_SLOT_BUY>(35, 16);
            // Roulette requests use group 66 at 1 to 5, with (66, 3) typeless.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ROULETTE.TCM_ROULETTE>(66, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ROULETTE.TCM_START>(66, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(66, 3);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ROULETTE.TCM_START10>(66, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ROULETTE.TCM_REFRESH>(66, 5);
            // Most group-68 requests are typeless; only 7, 13, 14 and 17 carry PROTO_CORPS_LEAGUE
            // types. Together, the pairs cover second numbers 0 to 18.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 12);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 3);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 5);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 6);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS_LEAGUE.TCM_CORPS_GET_INFO_BY_ID>(68, 7);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 10);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS_LEAGUE.TCM_CORPS_GET_RANKING_GIFT_BY_ORDER>(68, 14);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 8);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 9);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 11);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 12);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS_LEAGUE.TCM_CORPS_GET_RANKING_GIFT_BY_ID>(68, 13);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 15);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 16);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CORPS_LEAGUE.TCM_CORPS_GET_RANKING_GIFT_BY_ID_BOTTOM>(68, 17);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(68, 18);
            // The gift-package purchase request takes (69, 1).
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_GIFTPACKAGESHOP.TCM_GIFTPACKAGESHOP_BUY>(69, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_TASK_INFO.TCM_ASSESS>(60, 8);
            // Channel-gift requests take (70, 0) without a type and (70, 1) and (70, 2) with
            // types.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(70, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHANNEL_GIFT.TCM_CHANNEL_GIFT_COMMOND_INFO>(70, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHANNEL_GIFT.TCM_CHANNEL_GIFT_COMMOND_GET>(70, 2);
            // The module request takes (65, 1), the only group-65 pair on the send side.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_MODULE.TCM_MODULE_REQUEST>(65, 1);
            // Custom-room requests fill group 62 at 1 to 17. These twelve are typed, and the five
            // below at 10, 4, 9, 2 and 13 are typeless.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMROOM.TCM_ACCEPT_CHALLENGE>(62, 16);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMROOM.TCM_CHALLENGE>(62, 15);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMROOM.TCM_CHANGE_CASHDEPOSIT>(62, 8);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMROOM.TCM_CHANGE_MAP>(62, 5);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMROOM.TCM_CHANGE_TANK>(62, 6);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMROOM.TCM_CHANGE_TEAM>(62, 7);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMROOM.TCM_CHAT>(62, 11);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMROOM.TCM_CREATE_CUSTOMROOM>(62, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMROOM.TCM_DECLINE_CHALLENGE>(62, 17);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMROOM.TCM_EXPEL_MENBER>(62, 14);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMROOM.TCM_INVITE_FRIEND>(62, 12);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CUSTOMROOM.TCM_IN_CUSTOMROOM>(62, 3);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(62, 10);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(62, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(62, 9);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(62, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(62, 13);
            // Challenge-room requests cover group 71 from 0 to 13. 8, 9 and 13 are registered
            // without a type further down.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_ACCEPT>(71, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_CHANGE_MAP>(71, 11);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_CHANGE_TANK>(71, 10);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_REFUSE>(71, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_ROOM_INVITE>(71, 3);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_ROOM_INVITE_YES>(71, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_ROOM_INVITE_NO>(71, 5);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_ROOM_KICK>(71, 6);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_ROOM_READY>(71, 7);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_START>(71, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_CHAT>(71, 12);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(71, 13);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(71, 8);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(71, 9);
            // TCM_ARENA_ATTACKSTOP takes 13, next to the attack band at 10 to 12, and the
            // active-skill request takes 71.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_ATTACKSTOP>(52, 13);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_USE_ACT_SKILL>(52, 71);
            // Black-market requests use group 72 at 1 to 3, where only 2 carries a type.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(72, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_BLACK_MARKET.TCM_BLACK_MARKET_BUY_ITEM>(72, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(72, 3);
            // Client-challenge requests use group 32 at 1 to 7. 2, 4, 6 and 7 are typed, and 1, 3
            // and 5 are typeless.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CLIENT_CHALLENGE.TCM_CHALLENGE>(32, 4);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CLIENT_CHALLENGE.TCM_QUERY_PLAYER>(32, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CLIENT_CHALLENGE.TCM_QUERY_PLAYER_INFO>(32, 7);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_CLIENT_CHALLENGE.TCM_SELECT_TANK>(32, 6);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(32, 5);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(32, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(32, 3);
            // The commodity-purchase request takes (52, 70), next to the active-skill request at
            // 71.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_ARENA_LOGIC.TCM_ARENA_BUYCOMMODITY>(52, 70);
            // Rank-battle-point requests use group 73 at 0 to 2 with types, and (73, 3) without
            // one.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_RANK_BATTLE_POINT.TCM_RANK_BATTLE_POINT_COMMOND_BATTLE>(73, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_RANK_BATTLE_POINT.TCM_RANK_BATTLE_POINT_COMMOND_GIFT>(73, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_RANK_BATTLE_POINT.TCM_RANK_BATTLE_POINT_COMMOND_SELF>(73, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(73, 3);
            // Test-drive requests have only this typeless (74, 0). The receive side binds types to
            // 0 and 1 in group 74.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(74, 0);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(75, 1);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol(75, 2);
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_RESOURCE_PLUNDER.TCM_ASK_DATA>(75, 1);
            // TCM_START_BATTLE takes (75, 2) as the last send-side registration. The receive side
            // uses the same second numbers 1 and 2 in group 75 for its own types.
            TankNetProtocolSender.INSTANCE.AddSenderProtocol<PROTO_RESOURCE_PLUNDER.TCM_START_BATTLE>(75, 2);
        }
    }
}
