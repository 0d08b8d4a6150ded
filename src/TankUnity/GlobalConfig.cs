/*
 * Keeps client settings in Unity PlayerPrefs and in static fields. LoadConfig writes a full set of
 * defaults on first run under the key constants below, and marks that run with the Key_Have_Config
 * entry; later runs only set s_HasRecord. InitSettingMsg fills the SettingMsg flag array from a
 * server list, and IsSettingBool and SettingBool then read and write it with bounds checks.
 * LoadControlTime restores five daily counters from a stored day number and count each, resetting
 * them when the day changes. SaveConfig flushes pending writes with PlayerPrefs.Save.
 */
using UnityEngine;
using System.Collections.Generic;
using PROTO_SETTING;
using System;

namespace TankUnity
{
    public class GlobalConfig
    {
        /// <summary>
        /// Flags indexed by setting id; InitSettingMsg replaces this array with one sized to the
        /// server list, so the valid index range comes from that list.
        /// </summary>
        public static bool[] SettingMsg = new bool[3];
        public enum Setting_Enum
        {
            Auto_Repair = 0,
            Reject_Army = 1,
            Reject_Team = 2,
            Reject_Fight = 3

        }
        private static bool bShowTrack = true;

        public static bool sShowTrack
        {
            get
            {
                return true;
            }
            set
            {
                bShowTrack = value;
            }
        }


        /// <summary>
        /// Key names for PlayerPrefs entries; LoadConfig writes defaults under several of them, and
        /// the Get/Set/HasConfig wrappers below accept any of them.
        /// </summary>
        public static string Key_Free_Mode = "FreeMode";
        public static string Key_Have_Config = "GameConfig";
        public static string Key_Show_WheelTrail = "ShowWheelTrial";
        public static string Key_Show_TankShadow = "ShowTankShadow";

        /// <summary>
        /// Used as a prefix: LoadConfig appends a digit, so the stored keys are AutoBuyItem1 to
        /// AutoBuyItem4.
        /// </summary>
        public static string Key_Auto_Buy = "AutoBuy";
        public static string Key_Auto_BuyItem = "AutoBuyItem";
        public static string Key_Last_Login_serverName = "Key_Last_Login_serverName";
        public static string Key_Last_Login_Name = "LastLoginName";
        public static string Key_Last_Login_Server = "LastLoginServer";
        public static string Key_Last_Login_ServerSprite = "LastLoginServerSprite";
        public static string Key_Last_Login_Password = "Key_Last_Login_Password";
        public static string Key_Save_Password = "Key_Save_Password";
        public static string Key_Has_Bind = "Key_has_Binded";

        public static string Key_EnterArenaTank_ID = "Key_EnterAreanaTank_ID";

        #region 音乐相关的
        public static string Setting_Bg_Music_Check = "Setting_Bg_Music_Check";
        public static string Setting_Bg_Music_Volume = "Setting_Bg_Music_Volume";//背景音乐
        public static string Setting_Game_Sound_Check = "Setting_Game_Sound_Check";
        public static string Setting_Game_Sound_Voloume = "Setting_Game_Sound_Voloume";//游戏音效
        public static string Setting_Game_Real_Sound_Check = "Setting_Game_Real_Sound_Check";
        public static string Setting_Game_Real_Sound_Voloume = "Setting_Game_Real_Sound_Voloume";//真实音效
        //帐号密码
        public static string Setting_Save_Account = "Setting_Save_Account";
        public static string Setting_Save_Password = "Setting_Save_Password";
        #endregion

        public static string Setting_First_InGame = "FirstGame";//第一次进入
        public static string Research_FirstTime = "ResearchFirstTime";//第一次显示问卷调查
        public static string Research_LastTime = "ResearchLastTime";
        public static string Activity_Update_Version = "ActivityUpdateVersion";
        public static string Activity_Update_Open = "ActivityUpdateOpen";

        public static string Setting_Optimize_Game = "Setting_Optimize_Game";//优化游戏
        public static string Setting_Clear_Cache_Box = "Setting_Clear_Cache_Box";//资源自动进行清理
        public static string Setting_DarkMode_Game = "Setting_DarkMode_Game";//夜间模式

        public static string Setting_Vip_Guide = "Setting_Vip_Guide";//vip引导显示

        public static string Dev_Tank_Guide = "Dev_Tank_Guide";//坦克研发完成引导显示

        #region 控制次数的
        /// <summary>
        /// Each counted action has a day key holding the DayOfYear of its last reset and a _num key
        /// holding its stored count; the int fields hold the live counts and start at the same
        /// quotas LoadControlTime passes in.
        /// </summary>
        public static string daba_time_one = "daba_time_one";
        public static string daba_time_ten = "daba_time_ten";
        public static string daba_time_one_num = "daba_time_one_num";
        public static string daba_time_ten_num = "daba_time_ten_num";
        public static int dabaOne = 10;
        public static int dabaTen = 2;
        public static string buji_time_one = "buji_time_one";
        public static string buji_time_ten = "buji_time_ten";
        public static string buji_time_one_num = "buji_time_one_num";
        public static string buji_time_ten_num = "buji_time_ten_num";
        public static int bujiOne = 10;
        public static int bujiTen = 2;

        public static string skill_time_one = "skill_time_one";
        public static string skill_time_one_num = "skill_time_one_num";
        public static int skillOne = 10;
        #endregion

        /// <summary>
        /// Rebuilds SettingMsg with one slot per list entry; an entry's Id picks its slot, and
        /// Value &gt; 0 sets that slot true. Ids outside 0..Count-1 are logged and skipped, and
        /// slots that no entry names stay false. If two entries share an Id, the later one wins.
        /// Example: three entries with Ids 0, 1 and 5 give a length-3 array where Id 5 is skipped
        /// and slot 2 stays false.
        /// </summary>
        public static void InitSettingMsg(List<TCltSetting> Setting)
        {
            int TmpCount = Setting.Count;
            SettingMsg = new bool[TmpCount];
            TCltSetting tmp = null;
            for (int i = 0; i < TmpCount; i++)
            {
                tmp = Setting[i];
                if (tmp.Id < 0 || tmp.Id >= TmpCount)
                {
                    GameUtil.LogError("服务端信息错误! tmp.Id =" + tmp.Id);
                    continue;
                }
                SettingMsg[tmp.Id] = tmp.Value > 0 ? true : false;
            }
        }

        /// <summary>
        /// An index outside the current array length is logged and read as false, so callers cannot
        /// tell it from a cleared flag.
        /// </summary>
        public static bool IsSettingBool(int SettingIndex)
        {
            int TmpCount = SettingMsg.Length;
            if (SettingIndex < 0 || SettingIndex >= TmpCount)
            {
                GameUtil.LogError("Error SettingIndex =" + SettingIndex);
                return false;
            }
            return SettingMsg[SettingIndex];
        }

        /// <summary>
        /// Changes the flag in memory only, with nothing stored in PlayerPrefs; an out-of-range
        /// index is logged and the call does nothing.
        /// </summary>
        public static void SettingBool(int SettingIndex, bool flag)
        {
            int TmpCount = SettingMsg.Length;
            if (SettingIndex < 0 || SettingIndex >= TmpCount)
            {
                GameUtil.LogError("Error SettingIndex =" + SettingIndex);
                return;
            }
            SettingMsg[SettingIndex] = flag;
        }

        /// <summary>
        /// Set by LoadConfig: false when the defaults had to be written on this run, true when an
        /// earlier run's config was found.
        /// </summary>
        public static bool s_HasRecord = false;
        /// <summary>
        /// Whether the Key_Have_Config entry exists is the only first-run test. The first branch
        /// writes that entry along with the defaults, so every later call takes the second branch.
        /// </summary>
        public static void LoadConfig()
        {
            GameUtil.Log("Load Global Config...");
            if (!PlayerPrefs.HasKey(Key_Have_Config))
            {
                GameUtil.Log("Global Config Not Found...");
                s_HasRecord = false;
                PlayerPrefs.SetInt(Key_Have_Config, 1);
                PlayerPrefs.SetInt(Key_Show_WheelTrail, 0);
                PlayerPrefs.SetInt(Key_Show_TankShadow, 0);
                PlayerPrefs.SetInt(Key_Auto_Buy, 1);

                //自动购物 pvp特殊处理
                PlayerPrefs.SetInt(Key_Auto_BuyItem + "1", 0);//0代表不在用 1 代表在使用
                PlayerPrefs.SetInt(Key_Auto_BuyItem + "2", 0);//0代表不在用 1 代表在使用
                PlayerPrefs.SetInt(Key_Auto_BuyItem + "3", 0);//0代表不在用 1 代表在使用
                PlayerPrefs.SetInt(Key_Auto_BuyItem + "4", 0);//0代表不在用 1 代表在使用

                PlayerPrefs.SetString(Key_Last_Login_Name, string.Empty);
                PlayerPrefs.SetString(Key_Last_Login_serverName, string.Empty);
                PlayerPrefs.SetString(Key_Last_Login_Password, "111");

                PlayerPrefs.SetInt(Setting_Bg_Music_Check, 1);
                PlayerPrefs.SetInt(Setting_Game_Sound_Check, 1);
                PlayerPrefs.SetInt(Setting_Game_Real_Sound_Check, 1);

                PlayerPrefs.SetFloat(Setting_Bg_Music_Volume, 0.5f);
                PlayerPrefs.SetFloat(Setting_Game_Sound_Voloume, 0.5f);
                PlayerPrefs.SetFloat(Setting_Game_Real_Sound_Voloume, 0.5f);

                PlayerPrefs.SetInt(Setting_Save_Account, 1);
                PlayerPrefs.SetInt(Setting_Save_Password, 111);
                PlayerPrefs.SetInt(Key_Save_Password, 1);
                PlayerPrefs.SetInt(Key_Has_Bind, 0);//0代表未绑定 １代表第一次绑定　２代表已完成绑定

                PlayerPrefs.SetInt(Research_FirstTime,0);//默认进入了游戏  游戏调查问卷是第一次打开
            }
            else
            {
                s_HasRecord = true;
                GameUtil.Log("Global Config Found...");
                // Only a returning run switches PackageBuyPanel's auto-buy flag on; the first-run
                // branch leaves it alone and stores 1 under Key_Auto_Buy instead.
                PackageBuyPanel.s_autoBuy = true;
            }
        }

        /// <summary>
        /// The third argument selects which field SetControlTime updates (1 dabaOne, 2 dabaTen, 3
        /// bujiOne, 4 bujiTen, 5 skillOne). The fourth is the daily quota, which matches each
        /// field's initial value.
        /// </summary>
        public static void LoadControlTime()
        {
            SetControlTime(daba_time_one, daba_time_one_num, 1, 10);
            SetControlTime(daba_time_ten, daba_time_ten_num, 2, 2);
            SetControlTime(buji_time_one, buji_time_one_num, 3, 10);
            SetControlTime(buji_time_ten, buji_time_ten_num, 4, 2);
            SetControlTime(skill_time_one, skill_time_one_num, 5, 10);
        }

        /// <summary>
        /// There are three cases. With no day key yet, today's DayOfYear and the quota are stored
        /// and the field keeps its current value. If the stored day differs, the field and the
        /// stored count are reset to num and the day key is updated. On the same day, the field
        /// takes the stored count, or num if that key is missing. A type outside 1 to 5 changes no
        /// field, though the keys are still written in the first two cases.
        /// </summary>
        public static void SetControlTime(string degree, string degree_num, int type, int num)
        {
            if (!PlayerPrefs.HasKey(degree))
            {
                DateTime now = DateTime.Now;
                PlayerPrefs.SetInt(degree, now.DayOfYear);
                PlayerPrefs.SetInt(degree_num, num);
            }
            else
            {
                int oldDay = PlayerPrefs.GetInt(degree);
                DateTime now = DateTime.Now;
                int newDay = now.DayOfYear;
                // Compares DayOfYear only; any change of day number, including across a year end
                // (e.g. old 365, new 1), resets the counter.
                if (newDay != oldDay)
                {
                    // Example: stored day 120, today 121, type 1, num 10 gives dabaOne 10, day key
                    // 121 and count key 10.
                    switch (type)
                    {
                        case 1:
                            dabaOne = num;
                            break;
                        case 2:
                            dabaTen = num;
                            break;
                        case 3:
                            bujiOne = num;
                            break;
                        case 4:
                            bujiTen = num;
                            break;
                        case 5:
                            skillOne = num;
                            break;
                    }
                    PlayerPrefs.SetInt(degree, newDay);
                    PlayerPrefs.SetInt(degree_num, num);
                }
                else
                {
                    // Example: on the same day, with 3 stored under daba_time_one_num, dabaOne
                    // becomes 3, so a count stored earlier that day carries into this run.
                    if (PlayerPrefs.HasKey(degree_num))
                    {
                        switch (type)
                        {
                            case 1:
                                dabaOne = PlayerPrefs.GetInt(degree_num);
                                break;
                            case 2:
                                dabaTen = PlayerPrefs.GetInt(degree_num);
                                break;
                            case 3:
                                bujiOne = PlayerPrefs.GetInt(degree_num);
                                break;
                            case 4:
                                bujiTen = PlayerPrefs.GetInt(degree_num);
                                break;
                            case 5:
                                skillOne = PlayerPrefs.GetInt(degree_num);
                                break;
                        }
                    }
                    else
                    {
                        switch (type)
                        {
                            case 1:
                                dabaOne = num;
                                break;
                            case 2:
                                dabaTen = num;
                                break;
                            case 3:
                                bujiOne = num;
                                break;
                            case 4:
                                bujiTen = num;
                                break;
                            case 5:
                                skillOne = num;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores 1 or 0; GetFreeMode treats any positive value as true.
        /// </summary>
        public static void SetFreeMode(bool val)
        {
            PlayerPrefs.SetInt(Key_Free_Mode, val ? 1 : 0);
        }

        public static bool GetFreeMode()
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so free mode reads as off until
            // SetFreeMode has stored 1.
            return PlayerPrefs.GetInt(Key_Free_Mode) > 0 ? true : false;
        }

        /// <summary>
        /// Flushes pending PlayerPrefs writes, including those from LoadConfig, SetControlTime and
        /// the SetConfig overloads.
        /// </summary>
        public static void SaveConfig()
        {
            GameUtil.Log("Save Global Config...");
            PlayerPrefs.Save();
        }

        /// <summary>
        /// The SetConfig overloads pick string, int or float storage by argument type, so a key
        /// should be read back with the getter of the same type.
        /// </summary>
        public static void SetConfig(string key, string val)
        {
            PlayerPrefs.SetString(key, val);
        }

        public static void SetConfig(string key, int val)
        {
            PlayerPrefs.SetInt(key, val);
        }

        public static bool HasConfig(string Key)
        {
            return PlayerPrefs.HasKey(Key);
        }

        /// <summary>
        /// Unity's getters return 0, an empty string or 0.0 for a missing key, so use HasConfig
        /// when absence must be told apart from a stored zero.
        /// </summary>
        public static int GetConfigInt(string key)
        {
            return PlayerPrefs.GetInt(key);
        }

        public static string GetConfigString(string key)
        {
            return PlayerPrefs.GetString(key);
        }

        public static void SetConfig(string key, float val)
        {
            PlayerPrefs.SetFloat(key, val);
        }

        public static float GetConfigFloat(string key)
        {
            return PlayerPrefs.GetFloat(key);
        }

        public enum ShowType
        {
            ShowMySelf = 0,//显示自己
            ShowAll,//显示所有
            NotShow//不显示
        }
    }
}
