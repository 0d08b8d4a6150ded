// Stand-in for the game's Android platform plugin, the Java class
// com.minolor.game.tank3D.Platform that PlatformManager reaches through AndroidJavaClass: the
// device's identity, sign-in, binding, sign-out and pay of the channel's SDK. Its static fields
// and methods carry the Java names. Sign-in answers as the account the host names (the start's
// `platform account NAME`), and the plugin tells the game as on the device, with
// UnitySendMessage("_GameManager_", "ReceivePlatFormMessage", code). Pay answers unpaid. The
// SDK's own screens (forum, user centre, share, alarms) are not shown: those calls are logged.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using UnityEngine;

namespace com.minolor.game.tank3D
{
    public static class Platform
    {
        // the device, read once by the game
        public static string s_MacAdress;
        public static string GAME_TOKEN;
        public static string s_IMEI;
        public static string s_uuid;
        public static string s_DeviceId;
        public static string s_ChannelId;

        // the answer to the last sign-in or binding
        public static int s_LogInResult;
        public static string s_LogInMessage;
        public static string s_LogInToken;
        public static string s_LogInID;

        // what the game hands over for pay and for the channel's records
        public static string s_ServerID;
        public static string s_ServerName;
        public static string s_RoleName;
        public static string s_RoleID;
        public static string s_RoleLvel;
        public static string s_RoleViPLevel;
        public static string s_DUrl;
        public static string s_ItemID;
        public static string s_ItemName;
        public static string s_Price;
        public static string s_GMD;
        public static string s_DiamondsCount;

        /// <summary>The answer to the last pay: 1 paid, 0 unpaid.</summary>
        public static int s_PayResult;

        private static string sAccount = "";

        /// <summary>The host loads the plugin, as the device does when the game starts: this machine's identity, nobody signed in.</summary>
        public static void Boot()
        {
            foreach (FieldInfo f in typeof(Platform).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                f.SetValue(null, f.FieldType == typeof(string) ? "" : (object)0);
            }
            s_MacAdress = MacAddress();
            s_uuid = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
            sAccount = "";
            EngineHost.LoadJavaPlugin(typeof(Platform));
        }

        private static string MacAddress()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && mac.Length == 6)
                {
                    return string.Join(":", mac.Select(b => b.ToString("x2")));
                }
            }
            return "";
        }

        /// <summary>
        /// What the plugin answers, set by the host: `account` is the account signed in on the
        /// platform (empty: sign-in fails); `logout`, `switch NAME` and `relogin` are what the player
        /// does in the SDK's own screens (sign out; sign in as NAME instead; the SDK asks the game
        /// to log in again); any other name is one of the device's fields (s_DeviceId ...).
        /// </summary>
        public static void Answer(string name, string value)
        {
            if (name == "account")
            {
                sAccount = value;
                return;
            }
            if (name == "logout")
            {
                LogOut("");
                return;
            }
            if (name == "switch")
            {
                sAccount = value;
                SignIn("55");
                return;
            }
            if (name == "relogin")
            {
                Tell("12");
                return;
            }
            FieldInfo f = typeof(Platform).GetField(name, BindingFlags.Public | BindingFlags.Static);
            if (f == null || f.FieldType != typeof(string))
            {
                throw new ArgumentException("the platform plugin has no " + name);
            }
            f.SetValue(null, value);
        }

        private static void Tell(string code)
        {
            EngineHost.UnitySendMessage("_GameManager_", "ReceivePlatFormMessage", code);
        }

        private static void SignIn(string code)
        {
            bool ok = sAccount.Length > 0;
            s_LogInResult = ok ? 1 : 0;
            s_LogInMessage = ok ? "" : "not signed in";
            s_LogInID = sAccount;
            s_LogInToken = ok ? Guid.NewGuid().ToString("N") : "";
            Tell(code);
        }

        public static void LogIn(string user, string psd)
        {
            SignIn("1");
        }

        public static void LogInQuick(string unused)
        {
            SignIn("3");
        }

        /// <summary>A guest account becomes this account.</summary>
        public static void Bind(string name, string psw)
        {
            sAccount = name;
            s_LogInResult = 1;
            s_LogInMessage = "";
            s_LogInID = name;
            Tell("4");
        }

        public static void LogOut(string unused)
        {
            sAccount = "";
            s_LogInID = "";
            s_LogInToken = "";
            Tell("5");
        }

        /// <summary>Switching account signs the current one out first.</summary>
        public static void Replace(string unused)
        {
            Tell("55");
        }

        /// <summary>The SDK's exit dialog is confirmed: the game is told to quit.</summary>
        public static void Exit(string unused)
        {
            Tell("7");
        }

        public static void Pay(string unused)
        {
            s_PayResult = 0;
            Debug.Log("Platform.Pay " + s_ItemID + " " + s_ItemName + " price " + s_Price + ": unpaid");
        }

        /// <summary>Nothing else runs on this player.</summary>
        public static string GetRunningAppinfo(string unused)
        {
            return "";
        }

        private static void Log(string call)
        {
            Debug.Log("Platform." + call);
        }

        public static void BBS(string unused) { Log("BBS"); }
        public static void CloseFloatFrame(string unused) { Log("CloseFloatFrame"); }
        public static void ReInitConnect(string unused) { Log("ReInitConnect"); }
        public static void ShowExitGameMsg(string msg) { Log("ShowExitGameMsg " + msg); }
        public static void InitBanList(string list) { Log("InitBanList " + list); }
        public static void CheckBanApp(string unused) { Log("CheckBanApp"); }
        public static void UserCenter(string unused) { Log("UserCenter"); }
        public static void OpenUpdateUrl(string tip, string force, string msg) { Log("OpenUpdateUrl " + tip + " " + force); }
        public static void SetGameInfo(string type) { Log("SetGameInfo " + type); }
        public static void ShowRule(string unused) { Log("ShowRule"); }
        public static void UCBuyVip(string unused) { Log("UCBuyVip"); }
        public static void SetZonIdRoleName(string zone, string role) { Log("SetZonIdRoleName " + zone + " " + role); }
        public static void WeiXinShare(string message, string path) { Log("WeiXinShare " + message + " " + path); }
        public static void SetAlarm(string time, string contents) { Log("SetAlarm " + time + " " + contents); }
        public static void StopAlarm(string unused) { Log("StopAlarm"); }
    }
}
