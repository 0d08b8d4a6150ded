/*
 * Shared lookup tables for the tank UI and arena messaging. They hold numeric ids for message
 * families and their sub-messages, mode and attack-effect ids, and switch-based mappings from an
 * index or level to a localized label (through Str.L), a sprite name or a color tag. Most mappings
 * depend only on their argument and fall back to a default for out-of-range input. The two
 * strength-name arrays are built lazily once and then shared. NameToAttrs both picks a format
 * string and rescales the caller's value in place, so its result and the updated value must be
 * used together.
 */
using System;
using PROTO_ARENA_FIGHTPROP;
using UnityEngine;

namespace TankUnity
{
    public static class TankEnums
    {
        #region Enums
        public static int Default_Time = 1;

        /// <summary>
        /// Six entries, the same length as StrengthUIName; GetPartStrengthMaxLevel also reduces its
        /// part index modulo 6 into this range.
        /// </summary>
        public static string[] StrengthIConNames = new string[6]{
        "Battery", "Gun", "Front", "Side", "Back", "Wheel"};
        /// <summary>
        /// Backing caches for StrengthUIName and StrengthNationName; they stay null until the first
        /// get builds them.
        /// </summary>
        private static string[] mStrengthUIName = null;
        private static string[] mStrengNationName = null;
        public static int StrengthMaxLv = 5;

        /// <summary>
        /// The values 1, 2 and 3 are the type numbers NameToAttrs switches on. Type 2 always
        /// divides val by 100 and shows a percent; types 1 and 3 use each stat's own scale.
        /// </summary>
        public static int Base_Value = 1;
        public static int Per_Value = 2;
        public static int Extra_Value = 3;

        //模式枚举
        public static int HUNZHAN_Model = (int)TankWarModel.TankWarModel_MengZhan;
        /// <summary>
        /// Like HUNZHAN_Model, these are int copies of TankWarModel values, so they can be compared
        /// directly with the int ArenaPlayerManager.sMapMode.
        /// </summary>
        public static int SHENGHUA_Model = (int)TankWarModel.TankWarModel_ShengHua;
        public static int JIANMIE_Model = (int)TankWarModel.TankWarModel_Default;
        public static int Three_War_Model = (int)TankWarModel.TankWarModel_Three_War;

        /// <summary>
        /// Message families ArenaManager routes (mType), as TankNetProtocolDefine registers the
        /// server's messages. Families above NetMsg_Base are the game's local ones
        /// (GameMessageType): scene changes, UI messages; 1006 comes after them.
        /// </summary>
        public const int NetMsg_Match = 25;
        /// <summary>
        /// Family ids 50 to 57 are consecutive; the sub-message constants below are grouped by the
        /// family number given in each group's comment.
        /// </summary>
        public const int NetMsg_ArenaLogin = 50;
        public const int NetMsg_ArenaLoad = 51;
        public const int NetMsg_ArenaLogic = 52;
        public const int NetMsg_ArenaFight = 53;
        public const int NetMsg_ArenaMember = 54;
        public const int NetMsg_ArenaMsg = 55;
        public const int NetMsg_ArenaItem = 56;
        public const int NetMsg_ArenaSM = 57;
        public const int Unity_3Dmsg_Base = 254;
        /// <summary>
        /// These three take their values from other enums, so their numbers follow whatever those
        /// enums define rather than a literal here.
        /// </summary>
        public const int NetMsg_Base = (int)Command.COMMAND_TYPE_DEFINE.COMMAND_TYPE_LOCAL;
        public const int NetMsg_UIUpdate = (int)GameMessageType.Game_Change_Scene;
        public const int GameMsg_GameCache = (int)GameMessageType.Game_UI_Message;
        public const int GameMsg_EnterGame = 1006;

        /// <summary>
        /// Local commands: a match request is the main screen's pipei request; 214 is
        /// GameMessageEvent.UI_Commander_Init_Message, read by OnClickCommander.
        /// </summary>
        public const int GameLogic_Match = (int)eClient2UIMainMsg.eClient2UIMainuRequestPipei;
        public const int GameLogic_ReMatch = 901;
        public const int GameLogic_Quit = 1;
        public const int Arena_Action_Skill = 214;

        //匹配 (25)
        public const int SM_ROOM_MATCH_ENTER = 100;
        public const int SM_ROOM_MATCH_LEAVE = 101;
        public const int SM_ROOM_MATCH_START = 102;
        //登录战场 (50)
        public const int SM_ARENA_READY = 100;
        public const int SM_ARENA_LOGINFAIL = 101;
        //加载 (51)
        public const int SM_ARENA_LOAD_WAIT = 100;
        public const int SM_ARENA_LOAD_BEGIN = 101;
        public const int SM_ARENA_LOAD_PROGRESS = 102;
        public const int SM_ARENA_LOAD_MESSAGE = 103;
        public const int SM_ARENA_LOAD_ONLINE = 104;
        public const int SM_ARENA_LOAD_READY = 105;
        //战斗属性 (53)
        public const int SM_APPEAR = 1;
        /// <summary>
        /// SM_APPEAR's value 1 is also used by SM_MEMBER_LIST and SM_ITEM_LIST in families 54 and
        /// 56, so the family decides which one is meant.
        /// </summary>
        public const int SM_PROPCHANGE = 2;
        public const int SM_ARENA_VIEW_PROPCHANGE = 3;
        //车长 (54)
        public const int SM_MEMBER_LIST = 1;
        //道具 (56)
        public const int SM_ITEM_LIST = 1;
        public const int SM_ITEM_UPDATE = 2;
        public const int SM_ITEM_DEL = 3;
        public const int SM_ITEM_PUBLIC_CD = 4;
        //战斗逻辑 (52)
        public const int SM_ARENA_MUTATION = 0;
        /// <summary>
        /// Family 52 mixes small ids 0 to 3 with blocks from 100 upward; there are gaps between
        /// blocks, such as 115 to 119.
        /// </summary>
        public const int SM_ARENA_BUYCOMMODITYOK = 1;
        public const int SM_REPROT_COMMODITYINFOINIT = 2;
        public const int SM_ARENA_ACT_SKILL_INFO = 3;
        /// <summary>
        /// Sub-message ids are unique only within a family: 100 is also SM_ROOM_MATCH_ENTER,
        /// SM_ARENA_READY and SM_ARENA_LOAD_WAIT, so a handler must check the family before the
        /// sub-id.
        /// </summary>
        public const int SM_ARENA_START = 100;
        public const int SM_ARENA_START_BATTLE = 101;
        public const int SM_ARENA_GOROOM = 102;
        public const int SM_ARENA_SELF_HERO = 110;
        public const int SM_ARENA_APPEAR = 111;
        public const int SM_ARENA_DISAPPEAR = 112;
        public const int SM_ARENA_APPEAR_OBJ = 113;
        public const int SM_ARENA_AIRRESUPPLY = 114;
        public const int SM_ARENA_MOVE = 120;
        public const int SM_ARENA_RESET_POSITION = 123;
        public const int SM_ARENA_TURRET = 130;
        public const int SM_ARENA_ATTACK = 131;
        public const int SM_ARENA_ATTACKSTOP = 132;
        public const int SM_ARENA_CURRCLIPCAPACITY = 133;
        public const int SM_ARENA_HERO_HP = 140;
        public const int SM_ARENA_ATTACKDAMAGE = 141;
        public const int SM_ARENA_INCHP = 142;
        public const int SM_ARENA_DECHP = 143;
        public const int SM_ARENA_DIE = 144;
        public const int SM_ARENA_RELIVE = 145;
        public const int SM_ARENA_ATTACKEFFECT = 146;
        public const int SM_ARENA_STATISTICSEND = 147;
        public const int SM_ARENA_VIEW_HP = 148;
        public const int SM_ARENA_VIEW_MENBER_SKILL = 149;
        public const int SM_ARENA_TRIGGER = 150;
        public const int SM_ARENA_BUILD_BROKEN = 160;
        public const int SM_ARENA_VOICE = 170;
        public const int SM_ARENA_VOICE_SWITCH = 171;
        public const int SM_ARENA_VOICE_SET = 172;

        /// <summary>
        /// Attack effect ids (EAttackEffectID, BufferUINames) that have a sound.
        /// </summary>
        public const int Cure_Other = (int)EAttackEffectID.EAttackEffectTankBodyFire;
        /// <summary>
        /// SelfFinalBoss and InverseSpecial both equal EAttackEffectTank_Damage (2), so they cannot
        /// be separate case labels in one switch.
        /// </summary>
        public const int SelfFinalBoss = (int)EAttackEffectID.EAttackEffectTank_Damage;
        public const int InverseSpecial = (int)EAttackEffectID.EAttackEffectTank_Damage;
        public const int Handcuff = (int)EAttackEffectID.EAttackEffectWHEEL_Damage;
        public const int DefaultNormal = (int)EAttackEffectID.EAttackEffectBreakDown;

        /// <summary>
        /// Sound ids of those effects for ArenaAudioController.AddAudio.
        /// </summary>
        public const int EffectNameName_OneselfNormalAttackHit_Type = 101;
        /// <summary>
        /// Sound ids 101 to 105 form their own range, apart from the effect ids 1 to 8 above.
        /// </summary>
        public const int EffectNameName_OneselfMemberWine_Type = 102;
        public const int EffectNameName_OneselfFinalBoss_Type = 103;
        public const int EffectNameName_EnemyFinalBoss_Type = 104;
        public const int EffectNameName_EnemyHandcuff_Type = 105;

        /// <summary>
        /// Breakable scenery: a box is hidden with dust (DT_Boom), the rest falls over.
        /// </summary>
        public static class BrokenBoxType
        {
            /// <summary>
            /// A const of enum type is allowed because DestoryType is an enum; Box is the only
            /// member of this class.
            /// </summary>
            public const DestoryType Box = DestoryType.DT_Boom;
        }

        /// <summary>
        /// Indexes 0 to 2 get a localized label; any other index returns an empty string, not null.
        /// </summary>
        public static string HeadUINames(int index)
        {
            switch (index)
            {
                case 0: return Str.L("\u8f7b");
                case 1: return Str.L("\u4e2d");
                case 2: return Str.L("\u91cd");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Covers 1 to 8, the same range as the EAttackEffectID values. Index 0 or anything outside
        /// the range returns null, unlike HeadUINames, so callers must check before displaying the
        /// result.
        /// </summary>
        public static string BufferUINames(int index)
        {
            switch (index)
            {
                case 1: return Str.L("\u8df3\u5f39");
                case 2: return Str.L("\u706b\u70ae\u53d7\u635f");
                case 3: return Str.L("\u5c65\u5e26\u65ad\u88c2");
                case 4: return Str.L("\u8d77\u706b");
                case 5: return Str.L("\u88ab\u51fb\u7a7f");
                case 6: return Str.L("\u8f66\u957f\u4e2d\u5f39");
                case 7: return Str.L("\u9a7e\u9a76\u5458\u4e2d\u5f39");
                case 8: return Str.L("\u70ae\u624b\u4e2d\u5f39");
                default: return null;
            }
        }

        /// <summary>
        /// Built on first access and reused after that. The Str.L results are fixed at that moment,
        /// so any later change in what Str.L returns does not show up here.
        /// </summary>
        public static string[] StrengthUIName
        {
            get
            {
                if (mStrengthUIName == null)
                {
                    mStrengthUIName = new string[6];
                    mStrengthUIName[0] = Str.L("\u70ae\u5854");
                    mStrengthUIName[1] = Str.L("\u70ae\u7ba1");//gun barrel
                    mStrengthUIName[2] = Str.L("\u524d\u62a4\u7532");
                    mStrengthUIName[3] = Str.L("\u4fa7\u62a4\u7532");
                    mStrengthUIName[4] = Str.L("\u540e\u62a4\u7532");
                    mStrengthUIName[5] = Str.L("\u5c65\u5e26");
                }
                return mStrengthUIName;
            }
        }

        /// <summary>
        /// Same lazy caching as StrengthUIName, with three entries built from three Str.L calls.
        /// </summary>
        public static string[] StrengthNationName
        {
            get
            {
                if (mStrengNationName == null)
                {
                    string mNationName = Str.L("M\u7cfb");
                    string dNationName = Str.L("D\u7cfb");
                    string sNationName = Str.L("S\u7cfb");
                    mStrengNationName = new string[3];
                    mStrengNationName[0] = mNationName;
                    mStrengNationName[1] = dNationName;
                    mStrengNationName[2] = sNationName;
                }
                return mStrengNationName;
            }
        }

        /// <summary>
        /// -1 shares its label with 1, and any value not listed, such as 6 or -3, falls to the last
        /// label.
        /// </summary>
        public static string MapModelName(int i)
        {
            switch (i)
            {
                case 0:
                    return Str.L("\u65e0\u6548\u6a21\u5f0f");
                case 1:
                    return Str.L("\u5360\u65d7\u6a21\u5f0f");
                case 2:
                    return Str.L("\u6b7c\u706d\u6a21\u5f0f");
                case 3:
                    return Str.L("\u751f\u5316\u6a21\u5f0f");
                case 4:
                    return Str.L("\u6df7\u6218\u6a21\u5f0f");
                case 5:
                    return Str.L("\u4e09\u65b9\u6df7\u6218");
                case -1:
                    return Str.L("\u5360\u65d7\u6a21\u5f0f");
                case -2:
                    return Str.L("\u906d\u9047\u6218");
                default:
                    return Str.L("\u6559\u5b66\u6a21\u5f0f");
            }
        }

        /// <summary>
        /// 0, 1 and every unlisted mode share one objective text; only 2 and 3 have texts of their
        /// own.
        /// </summary>
        public static string MapModelNoticeMsg(int i)
        {
            switch (i)
            {
                case 0:
                case 1:
                    return Str.L("\u76ee\u6807\uff1a\u5360\u9886\u57fa\u5730\u6216\u6467\u6bc1\u66f4\u591a\u654c\u65b9\u5766\u514b");
                case 2:
                    return Str.L("\u80dc\u5229\u6761\u4ef6\uff1a\u6d88\u706d\u6240\u6709\u654c\u65b9\u5766\u514b\uff01");
                case 3:
                    return Str.L("\u80dc\u5229\u6761\u4ef6\uff1a\u641c\u5bfb\u5e76\u51fb\u6bc1\u6240\u6709\u751f\u5316\u5766\u514b\uff01");
                default:
                    return Str.L("\u76ee\u6807\uff1a\u5360\u9886\u57fa\u5730\u6216\u6467\u6bc1\u66f4\u591a\u654c\u65b9\u5766\u514b");
            }
        }

        /// <summary>
        /// Same grouping as MapModelNoticeMsg: 0, 1 and unlisted modes share a label, while 2 and 3
        /// each have their own.
        /// </summary>
        public static string TankWarTopRedName(int i)
        {
            switch (i)
            {
                case 0:
                case 1:
                    return Str.L("\u654c\u65b9\u51fb\u8d25");
                case 2:
                    return Str.L("\u654c\u65b9\u5269\u4f59");
                case 3:
                    return Str.L("\u751f\u5316\u5766\u514b\u5269\u4f59");
                default:
                    return Str.L("\u654c\u65b9\u51fb\u8d25");
            }
        }

        /// <summary>
        /// Mirrors TankWarTopRedName case for case for the other side's counter label.
        /// </summary>
        public static string TankWarTopBlueName(int i)
        {
            switch (i)
            {
                case 0:
                case 1:
                    return Str.L("\u6211\u65b9\u51fb\u8d25");
                case 2:
                    return Str.L("\u6211\u65b9\u5269\u4f59");
                case 3:
                    return Str.L("\u8054\u90a6\u5766\u514b\u5269\u4f59");
                default:
                    return Str.L("\u6211\u65b9\u51fb\u8d25");
            }
        }

        /// <summary>
        /// Levels 1 to 10 have labels; 0, negative numbers and anything above 10 reuse level 1's
        /// label.
        /// </summary>
        public static string TankLevelName(int i)
        {
            switch (i)
            {
                case 1:
                    return Str.L("\u65b0\u5175");
                case 2:
                    return Str.L("\u73ed\u957f");
                case 3:
                    return Str.L("\u6392\u957f");
                case 4:
                    return Str.L("\u8fde\u957f");
                case 5:
                    return Str.L("\u8425\u957f");
                case 6:
                    return Str.L("\u56e2\u957f");
                case 7:
                    return Str.L("\u65c5\u957f");
                case 8:
                    return Str.L("\u5e08\u957f");
                case 9:
                    return Str.L("\u519b\u957f");
                case 10:
                    return Str.L("\u53f8\u4ee4");
                default:
                    return Str.L("\u65b0\u5175");
            }
        }

        /// <summary>
        /// Returns "0_" followed by the digit for 0 to 9, so 7 gives "0_7"; anything else gives
        /// "0_0".
        /// </summary>
        public static string TankDeadUI(int i)
        {
            switch (i)
            {
                case 0:
                    return "0_0";
                case 1:
                    return "0_1";
                case 2:
                    return "0_2";
                case 3:
                    return "0_3";
                case 4:
                    return "0_4";
                case 5:
                    return "0_5";
                case 6:
                    return "0_6";
                case 7:
                    return "0_7";
                case 8:
                    return "0_8";
                case 9:
                    return "0_9";
                default:
                    return "0_0";
            }
        }

        /// <summary>
        /// Three members numbered 0 to 2, the same range that HeadUINames handles.
        /// </summary>
        public enum ON_Type { TANK_LIGHT, TANK_MIDDLE, TANK_HEIGHT };

        /// <summary>
        /// Parses lv and returns the decimal text of 196 plus that number. "3" gives "199".
        /// Convert.ToInt32 returns 0 for a null string, so null gives "196". Non-numeric or
        /// overflowing text throws, and the catch resets the index to 1, so "abc" gives "197".
        /// </summary>
        public static string GetTankLevel(string lv)
        {
            int index = 1;
            try
            {
                index = Convert.ToInt32(lv);
            }
            catch (Exception) { index = 1; }
            return string.Empty + (196 + index);
        }

        /// <summary>
        /// Below 10 the result is (num + 30, 3 * num + 40, 0), so 4 gives (34, 52, 0). From 10 up
        /// it stays at (40, 70, 0), which is exactly what the formula gives at 10, so the size caps
        /// rather than jumps.
        /// </summary>
        public static Vector3 GetScaleVector3(uint num)
        {
            if (num < 10)
            {
                return new Vector3((float)(10 * num) * 0.1f + 30f, (float)(30 * num) * 0.1f + 40f, 0);
            }
            else
            {
                return new Vector3(40f, 70f, 0);
            }
        }

        /// <summary>
        /// Zero offset below 10 and a fixed (10, 10, 0) offset from 10 upward, the same threshold
        /// GetScaleVector3 uses.
        /// </summary>
        public static Vector3 GetPosVector3(uint num)
        {
            if (num < 10)
            {
                return new Vector3(0f, 0f, 0);
            }
            else
            {
                return new Vector3(10f, 10f, 0);
            }
        }

        /// <summary>
        /// Picks one of the six per-part maximums stored in Data and returns whichever is larger,
        /// that stored maximum or the caller's maxLv.
        /// </summary>
        public static int GetPartStrengthMaxLevel(DataResearchData Data, int part, int maxLv)
        {
            // C# remainder keeps the sign of part, so a negative part that is not a multiple of 6
            // yields -1 to -5 and hits the default, which returns maxLv unchanged. Part 7 gives 1
            // and reads the gun barrel maximum.
            int start = part % 6;
            int Cur = 0;
            switch (start)
            {
                case 0:
                    {
                        Cur = Data.m_TurretStrengthMax;
                        break;
                    }
                case 1:
                    {
                        Cur = Data.m_GunBarrelStrengthMax;
                        break;
                    }
                case 2:
                    {
                        Cur = Data.m_PreWearStrengthMax;
                        break;
                    }
                case 3:
                    {
                        Cur = Data.m_SideWearStrengthMax;
                        break;
                    }
                case 4:
                    {
                        Cur = Data.m_BackWearStrengthMax;
                        break;
                    }
                case 5:
                    {
                        Cur = Data.m_WheelStrengthMax;
                        break;
                    }
                default:
                    {
                        return maxLv;
                    }
            }
            // For example, a stored maximum of 3 with maxLv 5 returns 5, and a stored maximum of 6
            // with maxLv 5 returns 6.
            maxLv = Cur > maxLv ? Cur : maxLv;
            return maxLv;
        }

        /// <summary>
        /// Returns a format string with a {0} placeholder for stat ids 701 to 722. For type 1 to 3
        /// it also rescales val through ref so the caller can format the adjusted value into it.
        /// Type 3 uses a separate label from types 1 and 2.
        /// </summary>
        public static String NameToAttrs(int nameIndex, int type, ref float val)
        {
            switch (nameIndex)
            {
                case 701:
                    {
                        if (type == 1)
                        {
                            return Str.L("\u751f\u547d\u503c") + ":{0}";
                        }
                        else if (type == 2)
                        {
                            // For example, val 1500 with type 2 becomes 15 and is shown with a
                            // percent sign.
                            val = val / 100f;
                            return Str.L("\u751f\u547d\u503c") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            return Str.L("\u751f\u547d\u503c\u989d\u5916") + ":{0}";
                        }
                        // break leaves the switch, so a known id with a type other than 1 to 3
                        // reaches the empty-string return with val untouched.
                        break;
                    }
                case 702:
                    {
                        if (type == 1)
                        {
                            // Times arrive in thousandths: 2500 becomes 2.5 and is shown in
                            // seconds; the percent form of the same stat divides by 100 instead.
                            val = val / 1000f;
                            return Str.L("\u88c5\u586b\u65f6\u95f4") + ":{0}s";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u88c5\u586b\u65f6\u95f4") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 1000f;
                            return Str.L("\u88c5\u586b\u65f6\u95f4\u989d\u5916") + ":{0}s";
                        }
                        break;
                    }
                case 703:
                    {
                        if (type == 1)
                        {
                            val = val / 100f;
                            // Rate stats such as 703 to 706 divide by 100 for all three types, so
                            // 1250 is shown as 12.5 with a percent sign.
                            return Str.L("\u8df3\u5f39\u7387") + ":{0}%";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u8df3\u5f39\u7387") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 100f;
                            return Str.L("\u8df3\u5f39\u7387\u989d\u5916") + ":{0}%";
                        }
                        break;
                    }
                case 704:
                    {
                        if (type == 1)
                        {
                            val = val / 100f;
                            return Str.L("\u79fb\u52a8\u7784\u51c6\u73af\u6269\u5927") + ":{0}%";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u79fb\u52a8\u7784\u51c6\u73af\u6269\u5927") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 100f;
                            return Str.L("\u79fb\u52a8\u7784\u51c6\u73af\u6269\u5927\u989d\u5916") + ":{0}%";
                        }
                        break;
                    }
                case 705:
                    {
                        if (type == 1)
                        {
                            val = val / 100f;
                            return Str.L("\u8f6c\u52a8\u7784\u51c6\u73af") + ":{0}%";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u8f6c\u52a8\u7784\u51c6\u73af") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 100f;
                            return Str.L("\u8f6c\u52a8\u7784\u51c6\u73af\u989d\u5916") + ":{0}%";
                        }
                        break;
                    }
                case 706:
                    {
                        if (type == 1)
                        {
                            val = val / 100f;
                            return Str.L("\u5f00\u70ae\u7784\u51c6\u73af\u6269\u5927") + ":{0}%";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u5f00\u70ae\u7784\u51c6\u73af\u6269\u5927") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 100f;
                            return Str.L("\u5f00\u70ae\u7784\u51c6\u73af\u6269\u5927\u989d\u5916") + ":{0}%";
                        }
                        break;
                    }
                case 707:
                    {
                        if (type == 1)
                        {
                            // Rotation speeds 707 and 708 divide by 10000 for types 1 and 3 and
                            // append a localized unit plus "/s"; 450000 becomes 45.
                            val = val / 10000f;
                            return Str.L("\u8f6c\u52a8\u901f\u5ea6") + ":{0}" + Str.L("\u5ea6") + "/s";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u8f6c\u52a8\u901f\u5ea6") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 10000f;
                            return Str.L("\u8f6c\u52a8\u901f\u5ea6\u989d\u5916") + ":{0}" + Str.L("\u5ea6") + "/s";
                        }
                        break;
                    }
                case 708:
                    {
                        if (type == 1)
                        {
                            val = val / 10000f;
                            return Str.L("\u70ae\u5854\u8f6c\u52a8\u901f\u5ea6") + ":{0}" + Str.L("\u5ea6") + "/s";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u70ae\u5854\u8f6c\u52a8\u901f\u5ea6") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 10000f;
                            return Str.L("\u70ae\u5854\u8f6c\u52a8\u901f\u5ea6\u989d\u5916") + ":{0}" + Str.L("\u5ea6") + "/s";
                        }
                        break;
                    }
                case 709:
                    {
                        if (type == 1)
                        {
                            val = val / 1000f;
                            // Movement speed divides by 1000 and is shown in km/h, so 36000
                            // becomes 36; type 2 again uses hundredths and a percent.
                            return Str.L("\u79fb\u52a8\u901f\u5ea6") + ":{0}km/h";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u79fb\u52a8\u901f\u5ea6") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 1000f;
                            return Str.L("\u79fb\u52a8\u901f\u5ea6\u989d\u5916") + ":{0}km/h";
                        }
                        break;
                    }
                case 710:
                    {
                        if (type == 1)
                        {
                            val = val / 100f;
                            return Str.L("\u6700\u5c0f\u7784\u51c6\u73af") + ":{0}%";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u6700\u5c0f\u7784\u51c6\u73af") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 100f;
                            return Str.L("\u6700\u5c0f\u7784\u51c6\u73af\u989d\u5916") + ":{0}%";
                        }
                        break;
                    }
                case 711:
                    {
                        if (type == 1)
                        {
                            val = val / 100f;
                            // Type 1 here divides by 100 but shows no percent sign, unlike the
                            // type 2 form.
                            return Str.L("\u7784\u51c6\u73af\u56de\u7f29\u901f\u5ea6") + ":{0}";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u7784\u51c6\u73af\u56de\u7f29\u901f\u5ea6") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 100f;
                            return Str.L("\u7784\u51c6\u73af\u56de\u7f29\u901f\u5ea6\u989d\u5916") + ":{0}";
                        }
                        break;
                    }
                case 712:
                    {
                        if (type == 1)
                        {
                            // For attack, the three armor stats (713 to 715), view distance (716)
                            // and penetration (720), types 1 and 3 show val exactly as passed;
                            // only type 2 rescales it.
                            return Str.L("\u653b\u51fb\u529b") + ":{0}";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u653b\u51fb\u529b") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            return Str.L("\u653b\u51fb\u529b\u989d\u5916") + ":{0}";
                        }
                        break;
                    }
                case 713:
                    {
                        if (type == 1)
                        {
                            return Str.L("\u524d\u62a4\u7532") + ":{0}";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u524d\u62a4\u7532") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            return Str.L("\u524d\u62a4\u7532\u989d\u5916") + ":{0}";
                        }
                        break;
                    }
                case 714:
                    {
                        if (type == 1)
                        {
                            return Str.L("\u4fa7\u62a4\u7532") + ":{0}";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u4fa7\u62a4\u7532") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            return Str.L("\u4fa7\u62a4\u7532\u989d\u5916") + ":{0}";
                        }
                        break;
                    }
                case 715:
                    {
                        if (type == 1)
                        {
                            return Str.L("\u540e\u62a4\u7532") + ":{0}";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u540e\u62a4\u7532") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            return Str.L("\u540e\u62a4\u7532\u989d\u5916") + ":{0}";
                        }
                        break;
                    }
                case 716:
                    {
                        if (type == 1)
                        {
                            return Str.L("\u89c6\u91ce\u8ddd\u79bb") + ":{0}";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u89c6\u91ce\u8ddd\u79bb") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            return Str.L("\u89c6\u91ce\u8ddd\u79bb\u989d\u5916") + ":{0}";
                        }
                        break;
                    }
                case 717:
                    {
                        if (type == 1)
                        {
                            val = val / 100f;
                            // Damage-chance stats 717 to 719 follow the rate pattern: every type
                            // divides by 100 and shows a percent.
                            return Str.L("\u706b\u70ae\u53d7\u635f\u7387") + ":{0}%";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u706b\u70ae\u53d7\u635f\u7387") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 100f;
                            return Str.L("\u706b\u70ae\u53d7\u635f\u7387\u989d\u5916") + ":{0}%";
                        }
                        break;
                    }
                case 718:
                    {
                        if (type == 1)
                        {
                            val = val / 100f;
                            return Str.L("\u5c65\u5e26\u65ad\u88c2\u7387") + ":{0}%";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u5c65\u5e26\u65ad\u88c2\u7387") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 100f;
                            return Str.L("\u5c65\u5e26\u65ad\u88c2\u7387\u989d\u5916") + ":{0}%";
                        }
                        break;
                    }
                case 719:
                    {
                        if (type == 1)
                        {
                            val = val / 100f;
                            return Str.L("\u6218\u8f66\u8d77\u706b\u7387") + ":{0}%";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u6218\u8f66\u8d77\u706b\u7387") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 100f;
                            return Str.L("\u6218\u8f66\u8d77\u706b\u7387\u989d\u5916") + ":{0}%";
                        }
                        break;
                    }
                case 720:
                    {
                        if (type == 1)
                        {
                            return Str.L("\u7a7f\u7532\u503c") + ":{0}";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u7a7f\u7532\u503c") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            return Str.L("\u7a7f\u7532\u503c\u989d\u5916") + ":{0}";
                        }
                        break;
                    }
                case 721:
                    {
                        if (type == 1)
                        {
                            val = val / 1000f;
                            // Recovery time 721 uses the same thousandths-to-seconds conversion as
                            // 702 for types 1 and 3.
                            return Str.L("\u80fd\u91cf\u56de\u590d\u65f6\u95f4") + ":{0}s";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u80fd\u91cf\u56de\u590d\u65f6\u95f4") + ":{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 1000f;
                            return Str.L("\u80fd\u91cf\u56de\u590d\u65f6\u95f4\u989d\u5916") + ":{0}s";
                        }
                        break;
                    }
                case 722://弹夹的填装像装填的类似
                    {
                        if (type == 1)
                        {
                            val = val / 1000f;
                            // These three formats put {0} straight after the label with no colon,
                            // but the scaling matches 702.
                            return Str.L("\u5f39\u5939\u586b\u88c5\u65f6\u95f4") + "{0}s";
                        }
                        else if (type == 2)
                        {
                            val = val / 100f;
                            return Str.L("\u5f39\u5939\u586b\u88c5\u65f6\u95f4") + "{0}%";
                        }
                        else if (type == 3)
                        {
                            val = val / 1000f;
                            return Str.L("\u5f39\u5939\u586b\u88c5\u989d\u5916") + "{0}s";
                        }
                        break;
                    }
            }
            // Reached for any nameIndex outside 701 to 722, and for known ids whose switch case
            // ended in break.
            return string.Empty;
        }

        /// <summary>
        /// Level buckets are 0, 1–2, 3–4, 5–6 and 7. The sprite suffixes do not rise with level:
        /// 5–6 map to grid_bg_5 and 7 maps to grid_bg_4. Values outside 0 to 7 give grid_bg_1.
        /// </summary>
        public static string PartBgColorName(int level)
        {
            switch (level)
            {
                case 0:
                    return "grid_bg_1";
                case 1:
                case 2:
                    return "grid_bg_2";
                case 3:
                case 4:
                    return "grid_bg_3";
                case 5:
                case 6:
                    return "grid_bg_5";
                case 7:
                    return "grid_bg_4";
                default:
                    return "grid_bg_1";
            }
        }

        /// <summary>
        /// Level 7 has no case here and returns an empty string, the same as 0 and out-of-range
        /// levels.
        /// </summary>
        public static string PartUnitIConName(int level)
        {
            switch (level)
            {
                case 0:
                    return string.Empty;
                case 1:
                case 2:
                    return "_Lv";
                case 3:
                case 4:
                    return "_Lan";
                case 5:
                case 6:
                    return "_zise";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Same buckets as PartBgColorName, but here the suffixes rise in level order from head_0
        /// to head_4.
        /// </summary>
        public static string PartHeadUIColor(int level)
        {
            switch (level)
            {
                case 0:
                    return "head_0";
                case 1:
                case 2:
                    return "head_1";
                case 3:
                case 4:
                    return "head_2";
                case 5:
                case 6:
                    return "head_3";
                case 7:
                    return "head_4";
                default:
                    return "head_0";
            }
        }

        /// <summary>
        /// Returns an NGUI [rrggbb] color tag. Here 6 is grouped with 7 rather than with 5, so
        /// these buckets differ from PartBgColorName.
        /// </summary>
        public static string PartColor(int level)
        {
            switch (level)
            {
                case 0:
                    return "[a4a4a4]";
                case 1:
                case 2:
                    return "[00ff23]";
                case 3:
                case 4:
                    return "[4bd9ff]";
                case 5:
                    return "[cc00ff]";
                case 6:
                case 7:
                    return "[ffde00]";
                default:
                    return "[a4a4a4]";
            }
        }

        /// <summary>
        /// Uses the same buckets as PartColor: 5 alone, and 6 together with 7.
        /// </summary>
        public static string PartUnitColorBg(int level)
        {
            switch (level)
            {
                case 0:
                    return "0_0";
                case 1:
                case 2:
                    return "0_1";
                case 3:
                case 4:
                    return "0_2";
                case 5:
                    return "0_3";
                case 6:
                case 7:
                    return "0_4";
                default:
                    return "0_0";
            }
        }
        //需求更改图集颜色区分装备图标
        public static string PartZBItemColorBg(string iconName)
        {
            // Icon names "38", "39" and "40" get "2_4", the sprite PartUnitColorBgNew gives level
            // 5; every other name gets "2_3", its sprite for levels 6 and 7. Calling Equals on a
            // null iconName throws.
            if (iconName.Equals("38") || iconName.Equals("39") || iconName.Equals("40"))
            {
                return "2_4";
            }
            else 
            {
                return "2_3";
            }
        }

        /// <summary>
        /// Same buckets as PartColor and PartUnitColorBg, with the "2_" sprite set.
        /// </summary>
        public static string PartUnitColorBgNew(int level)
        {
            switch (level)
            {
                case 0:
                    return "2_0";
                case 1:
                case 2:
                    return "2_1";
                case 3:
                case 4:
                    return "2_2";
                case 5:
                    return "2_4";
                case 6:
                case 7:
                    return "2_3";
                default:
                    return "2_0";
            }
        }

        /// <summary>
        /// A level of zero or below hides the sprite. Otherwise it shows the sprite "v" plus the
        /// level, so 3 gives "v3", and MakePixelPerfect resizes it to that sprite's native size.
        /// </summary>
        public static void HeroVipName(UISprite mVip, int level)
        {
            if (level <= 0)
            {
                mVip.gameObject.SetActive(false);
            }
            else
            {
                mVip.gameObject.SetActive(true);
                mVip.spriteName = "v" + level;
                mVip.MakePixelPerfect();
            }
        }

        /// <summary>
        /// Explicit values 1 to 8, matching the indexes BufferUINames handles; 0 has no member.
        /// </summary>
        public enum EAttackEffectID
        {
            EAttackEffectId_Jump = 1,
            EAttackEffectTank_Damage = 2,
            EAttackEffectWHEEL_Damage = 3,
            EAttackEffectOnFire = 4,
            EAttackEffectBreakDown = 5,

            EAttackEffectTankBodyFire = 6,
            EAttackEffectTankDriverHurt = 7,
            EAttackEffectTankGunnerHurt = 8
        }

        public enum Repair_Type
        {
            Check_Box,
            Button
        }

        public enum Setting_Save
        {
            Setting_AutoRepair,
            Setting_RejectArmy,
        }

        /// <summary>  
        /// PROPS的名称  
        /// </summary>  
        public enum PROPSTypes
        {
            TYPE_ATTACK,
            TYPE_DEFEND,
        };//attribute type
        #endregion Enums
    }
}
