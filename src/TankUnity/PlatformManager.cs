/*
 * Connects the Unity game to an Android platform layer and to a TalkingData analytics account, and
 * keeps all of its state in static fields. The first GetJaveClass call creates the Java bridge
 * class, caches device identifiers from its static fields, and turns the reported device id into
 * USER_CHANNEL and one ANDROID_ channel flag. Every later method relies on that cached state.
 * Outgoing calls pass values in two ways: SetString/SetBoolean write Java statics by name, and
 * CallStatic passes string arrays. The platform calls back through ReceivePlatFormMessage with a
 * numeric code string. The version-check and login methods pack device details into name/value
 * parameter lists and hand them to GameManager.SendMessage.
 */
namespace TankUnity 
{
    using UnityEngine;
    using PROTO_ROOM_LOGIN;
    using JoyStick.Login;
    /// <summary>
    /// 用于平台版本区分
    /// </summary>
    public class PlatformManager
    {
        #region
        /// <summary>
        /// Within this class mIsLogin is only read, in a log line of ReceivePlatFormMessage.
        /// </summary>
        public static bool mIsLogin= false;
        /// <summary>
        /// Sent to TalkingData by SetServer and to the Java side by Pay, SetGameInfo and
        /// SetZoneIdAndRoleName. Nothing in this class assigns it, so callers must set it before
        /// any of those run.
        /// </summary>
        public static string s_ServerID;
        public static string s_ServerName;
        /// <summary>
        /// Only Pay reads this value, and only for the channels in its long flag list, which get it
        /// as the Java static s_DUrl.
        /// </summary>
        public static string s_Deliver_URL;
        /// <summary>
        /// Stays null until SetAccount assigns it. SetServer and SetLevel call methods on it, so
        /// they throw a NullReferenceException if they run first.
        /// </summary>
        public static TDGAAccount account;
        /// <summary>
        /// Platform code 55 sets this flag. While it is true, the next LogInQuick replays code 3
        /// instead of asking the platform to log in. LogInQuick clears it, and so does code 5
        /// outside the login scene.
        /// </summary>
        public static bool s_IsReplaceAccount = false;
        #endregion
        #region 渠道标记
        /// <summary>
        /// All flags start false. CheckCurDeviceId sets at most one to true per call, and nothing
        /// here resets them. The login-failure handling in ReceivePlatFormMessage and Pay test the
        /// same subset of these flags.
        /// </summary>
        public static bool ANDROID_GuanWang3;
        public static bool ANDROID_UC;
        public static bool ANDROID_OPPO;
        public static bool ANDROID_360;
        public static bool ANDROID_DOWNJOY;
        public static bool ANDROID_91;
        public static bool ANDROID_ANZHI;
        public static bool ANDROID_DK;
        public static bool ANDROID_JIFENG;
        public static bool ANDROID_LENOVO;
        public static bool ANDROID_3G;
        public static bool ANDROID_MI;
        public static bool ANDROID_HUAWEI;
        public static bool ANDROID_APP_CHINA;
        public static bool ANDROID_WDJ;
        public static bool ANDROID_VIVO;
        public static bool ANDROID_SAMSUNG;
        public static bool ANDROID_SOGOU;
        public static bool ANDROID_KUWO;
        public static bool ANDROID_DUOWAN;
        public static bool ANDROID_YOUKU;
        public static bool ANDROID_PPS;
        public static bool ANDROID_GUANGSU;
        public static bool ANDROID_MIPAD;
        public static bool ANDROID_AnTuoWuXian;
        public static bool ANDROID_YaYaWan;
        public static bool ANDROID_JinLi2;
        public static bool ANDROID_4399;
        public static bool ANDROID_SY37;
        public static bool ANDROID_MeiZu;
        public static bool ANDROID_MP;
        public static bool ANDROID_ZhangYue;
        public static bool ANDROID_JOLOPLAY;
        public static bool ANDROID_MSCC;
        public static bool ANDROID_NIUX;
        public static bool ANDROID_BF;
        public static bool ANDROID_PAOJIAO;
        public static bool ANDROID_YYB;
        public static bool ANDROID_GuanWang3_ShenHe;
        #endregion
        #region TalkingData 相关的信息
        /// <summary>
        /// App id that TKInit passes to TalkingDataGA.OnStart, together with USER_CHANNEL.
        /// </summary>
        public static string TK_APPID = "YOUR_TALKINGDATA_APP_ID";
        /// <summary>
        /// Stays empty until CheckCurDeviceId fills it during the first GetJaveClass call. It goes
        /// into both version-check messages, the userChannel login parameter and TKInit, so
        /// anything sent before the bridge exists carries an empty channel.
        /// </summary>
        public static string USER_CHANNEL = string.Empty;
        #endregion

        /// <summary>
        /// This field and the private device fields below start empty and are filled only inside
        /// GetJaveClass on its first call. Until then FixedLongParam would send them as the text
        /// "null". That is why SendResCheckMessage calls GetJaveClass before it copies them.
        /// </summary>
        private static string s_Mac = string.Empty;
        public static int s_LogInType = 1;
        private static string s_GameToken = string.Empty;
        private static string s_ReturnToken = string.Empty;
        private static string s_PhoneMode = string.Empty;
        private static string s_PhoneName = string.Empty;
        private static string s_PhoneSystemType = string.Empty;
        private static string s_IMEI = string.Empty;
        private static string s_UUID = string.Empty;
        private static string s_DeviceId = string.Empty;
        private static string s_ChannelId = string.Empty;
        /// <summary>
        /// CheckCurDeviceId compares these constants with s_DeviceId. Its if-else chain tests them
        /// in its own order and stops at the first match, so a constant's place in that chain, not
        /// here, decides which flag it selects.
        /// </summary>
        public static string mGuanWang3_ID = "1000001631014300000";
        public static string mUC_ID = "1000001631023000000";
        public static string mOPPO_ID = "1000001631001300000";
        public static string m360_ID = "1000001631021000000";
        public static string mDownJoy_ID = "1000001631012500000";
        public static string m91_ID = "1000001631000500000";
        public static string mANZHI_ID = "1000001631011000000";
        public static string mDK_ID = "1000001631016600000";
        public static string mJIFENG_ID  = "1000001631034400000";
        public static string mLENOVO_ID = "1000001631017800000";
        public static string m3G_ID = "1000001631022800000";
        public static string mMI_ID = "1000001631012300000";
        /// <summary>
        /// Consulted only when s_DeviceId equals mMI_ID. The Java-side channel id then chooses
        /// between the two flags, and a value matching neither sets no flag.
        /// </summary>
        public static string mMI_ChannelId = "3101230031012300";
        public static string mMIPad_ChannelId = "3101230031012301";
        public static string mHUAWEI_ID = "1000001631019700000";
        public static string mAPP_CHINA_ID = "1000001631014000000";
        public static string mWDJ_ID = "1000001631011500000";
        public static string mVIVO_ID = "1000001631013900000";
        public static string mSAMSUNG_ID = "1000001631014300000";
        public static string mSOGOU_ID = "1000001631014600000";
        public static string mKUWO_ID = "1000001631051300000";
        public static string mDUOWAN_ID = "1000001631022700000";
        public static string mYOUKU_ID = "1000001631008400001";
        public static string mPPS_ID = "1000001631003100000";
        public static string mGUANGSU_ID = "1000001631057900000";
        public static string mMIPAD_ID = "1000001631012300000";
        public static string mAnTuoWuXian_ID = "1000001631028400000";
        public static string mYaYaWan_ID = "1000001631022600000";
        public static string mJinLi2_ID = "1000001631030400000";
        public static string m4399_ID = "1000001631020500000";
        public static string mSY37_ID = "1000001631051500000";
        public static string mSY37_MeiZu = "1000001631076900000";
        public static string mMP_ID = "1000001631059500000";
        public static string mZhangYue_ID = "1000001631055400000";
        public static string mJOLOPLAY_ID = "1000001631017900000";
        public static string mMSCC_ID = "1000001631014300000";
        public static string mNIUX_ID = "1000001631030103000";
        public static string mBF_ID = "1000001631015600000";
        public static string mPAOJIAO_ID = "1000001631027100000";
        public static string mYYB_ID = "1000001631033300000";
        public static string mGuanWang_SHENHE_ID = "1000001631014300002";
        public static string mGuanWang_Test = "1000001631014335000";

        /// <summary>
        /// 设置玩家账号
        /// </summary>
        /// <param name="name"></param>
        public static void SetAccount(string name)
        {
            // Keeps the account object returned by TDGAAccount.SetAccount for SetServer and
            // SetLevel. After a successful platform login, ReceivePlatFormMessage calls this with
            // the Java static s_LogInID.
            account = TDGAAccount.SetAccount(name);
        }

        /// <summary>
        /// 设置游戏区服
        /// </summary>
        public static void SetServer()
        {
            // Reports s_ServerID for the current account. It depends on SetAccount having run
            // first, because account is null before that.
            account.SetGameServer(s_ServerID);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public static void TKInit()
        {
            // Starts the TalkingData session. Platform code 50 triggers it, and the channel passed
            // here is non-empty only if GetJaveClass has already run CheckCurDeviceId.
            TalkingDataGA.OnStart(TK_APPID, USER_CHANNEL);
        }

        /// <summary>
        /// 设置玩家等级
        /// </summary>
        public static void SetLevel(int level)
        {
            // Like SetServer, this needs a non-null account from SetAccount.
            account.SetLevel(level);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public static void TKExit()
        {
            // Ends the TalkingData session started by TKInit. Platform code 51 triggers it.
            TalkingDataGA.OnEnd();
        }


        /// <summary>
        /// 支付成功
        /// </summary>
        /// <param name="orderID"></param>
        /// <param name="ItemName"></param>
        /// <param name="price">单位：分</param>
        /// <param name="Type"></param>
        /// <param name="Dcount"></param>
        public static void TKPay(string orderID, string ItemName, uint price, string Type, uint Dcount, string payPath)
        {
            // price arrives in fen and is divided by 100 to get the charge amount, so 600 becomes
            // 6.0. Dcount is only converted to a float by the division by 1.0f, so 60 becomes
            // 60.0.
            TDGAVirtualCurrency.OnChargeRequest(orderID,ItemName,price / 100.0f,Type,Dcount / 1.0f,payPath);
            // The request and its success are reported back to back under the same orderID, so
            // every call records a completed charge. Nothing is recorded as pending or failed.
            TDGAVirtualCurrency.OnChargeSuccess (orderID);
        }

        /// <summary>
        /// 购买成功
        /// </summary>
        /// <param name="ItemName"></param>
        /// <param name="count"></param>
        /// <param name="DCount"></param>
        public static void TKCom(string ItemName, uint count, uint DCount)
        {
            // count is cast to int. DCount becomes a float, so 30 is reported as 30.0 for the
            // purchase amount.
            TDGAItem.OnPurchase(ItemName, (int)count, (float)DCount / 1.0f);
        }

        /// <summary>
        /// 阿钱获得奖赏
        /// </summary>
        /// <param name="Reson"></param>
        /// <param name="dCount"></param>
        public static void TKReWard(string Reson, uint dCount)
        {
            // The amount goes first and the reason second, the reverse of this method's own
            // parameter order. The division only converts the uint to a float, so 50 is reported
            // as 50.0.
            TDGAVirtualCurrency.OnReward(dCount / 1.0f, Reson);
        }

        /// <summary>
        /// 使用道具
        /// </summary>
        /// <param name="name"></param>
        /// <param name="num"></param>
        public static void TKUserItem(string name, uint num)
        {
            // num is cast to int for the usage count.
            TDGAItem.OnUse(name, (int)num);
        }

        /// <summary>
        /// 购买道具
        /// </summary>
        /// <param name="name"></param>
        /// <param name="num"></param>
        /// <param name="price"></param>
        public static void TKBuyItem(string name, uint num, uint price)
        {
            // Reports the same way as TKCom: price is sent as the float purchase amount, so 120
            // becomes 120.0.
            TDGAItem.OnPurchase(name, (int)num, (float)price / 1.0f);
        }

        /// <summary>
        /// 强制修改 参数的值不能为null 或者空
        /// </summary>
        /// <param name="logInParam"></param>
        public static void FixedLongParam(TCltParam logInParam)
        {
            // Replaces a null or empty value with the four-letter text "null", so every parameter
            // sent carries some text. Any non-empty value is left unchanged.
            if (string.IsNullOrEmpty(logInParam.value))
            {
                logInParam.value = "null";
            }
        }

        /// <summary>
        /// 强制修改 参数的值不能为null 或者空
        /// </summary>
        /// <param name="logInParam"></param>
        public static void FixedLongParam(PROTO_LOGIN.TCltParam logInParam)
        {
            // Same rule for the PROTO_LOGIN parameter type used by the version-check messages.
            if (string.IsNullOrEmpty(logInParam.value))
            {
                logInParam.value = "null";
            }
        }

        /// <summary>
        /// 发送 检查版本的消息
        /// </summary>
        public static void SendResCheckTest()
        {
            // Builds the same version-check message as SendResCheckMessage, but with only three
            // parameters, taken from fixed literals and SystemInfo. It never calls GetJaveClass,
            // so the Java bridge is not touched and USER_CHANNEL is empty unless the bridge was
            // created earlier.
            PROTO_LOGIN.TCM_LOGIN_VERSION tcmCost = new PROTO_LOGIN.TCM_LOGIN_VERSION();
            // The client version text "1.6.5" also appears in SendResCheckMessage and in the
            // clientVersion login parameter, so all of these copies must change together.
            tcmCost.version = "1.6.5";
            tcmCost.channel = PlatformManager.USER_CHANNEL;

            PROTO_LOGIN.TCltParam cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "osVersion";
            cltParam.value = SystemInfo.operatingSystem;
            FixedLongParam(cltParam);
            tcmCost.logParam.Add(cltParam);

            cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "featureStr";
            // Fixed literals are sent here and for deviceMAC below, instead of the cached device
            // fields.
            cltParam.value = "1800012009275617000120522089034702021016000120520000000000";
            FixedLongParam(cltParam);
            tcmCost.logParam.Add(cltParam);

            cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "deviceMAC";
            cltParam.value = "c4:6a:b7:d0:75:3a";
            FixedLongParam(cltParam);
            tcmCost.logParam.Add(cltParam);

            // The type 2 / command 4 pair and the Send_Login route are shared with
            // SendResCheckMessage.
            MessageObject messageObject = new MessageObject();
            messageObject.mType = 2;
            messageObject.mCmd = 4;
            messageObject.mObj = tcmCost;
            GameManager.SendMessage(SendType.Send_Login, messageObject);
        }

        /// <summary>
        /// 发送 检查版本的消息
        /// </summary>
        public static void SendResCheckMessage()
        {
            Debug.LogError("Send res Checek Message");
            // Called first so that the cached device fields and USER_CHANNEL are filled before
            // they are copied below. On later calls it just returns the existing bridge.
            GetJaveClass();
            PROTO_LOGIN.TCM_LOGIN_VERSION tcmCost = new PROTO_LOGIN.TCM_LOGIN_VERSION();
            tcmCost.version = "1.6.5";
            tcmCost.channel = PlatformManager.USER_CHANNEL;

            PROTO_LOGIN.TCltParam cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "featureStr";
            // featureStr carries the game token read from the Java static field during bridge
            // creation.
            cltParam.value = s_GameToken;
            FixedLongParam(cltParam);
            tcmCost.logParam.Add(cltParam);

            cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "deviceOs";
            // deviceOs is always the literal "Android", while osVersion comes from Unity's
            // SystemInfo.operatingSystem, cached when the bridge was created.
            cltParam.value = "Android";
            FixedLongParam(cltParam);
            tcmCost.logParam.Add(cltParam);


            cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "osVersion";
            cltParam.value = s_PhoneSystemType;
            FixedLongParam(cltParam);
            tcmCost.logParam.Add(cltParam);

            cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "deviceRatio";
            // Screen size in pixels joined by '*', so a 1280 by 720 screen gives "1280*720".
            cltParam.value = string.Format("{0}*{1}", Screen.width, Screen.height);
            FixedLongParam(cltParam);
            tcmCost.logParam.Add(cltParam);

            cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "deviceSerialNo";
            cltParam.value = s_IMEI;
            FixedLongParam(cltParam);
            tcmCost.logParam.Add(cltParam);

            cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "deviceUDID";
            cltParam.value = s_UUID;
            FixedLongParam(cltParam);
            tcmCost.logParam.Add(cltParam);

            cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "deviceMAC";
            cltParam.value = s_Mac;
            FixedLongParam(cltParam);
            tcmCost.logParam.Add(cltParam);

            cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "deviceUA";
            cltParam.value = s_PhoneName;
            FixedLongParam(cltParam);
            tcmCost.logParam.Add(cltParam);

            cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "clientVersion";
            cltParam.value = "1.6.5";
            FixedLongParam(cltParam);
            tcmCost.logParam.Add(cltParam);

            cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "userPass";
            // The login ID is read fresh from the Java statics on every call. When it is null or
            // empty, the cached device UUID is sent instead.
            string str = GetJaveClass().GetStatic<string>("s_LogInID");

            if (string.IsNullOrEmpty(str))
            {
                str = s_UUID;
            }
            cltParam.value = str;
            tcmCost.logParam.Add(cltParam);

            FixedLongParam(cltParam);
            cltParam = new PROTO_LOGIN.TCltParam();
            cltParam.name = "userChannel";
            cltParam.value = USER_CHANNEL;
            tcmCost.logParam.Add(cltParam);
            FixedLongParam(cltParam);


            // Same type/command pair and route as SendResCheckTest.
            MessageObject messageObject = new MessageObject();
            messageObject.mType = 2;
            messageObject.mCmd = 4;
            messageObject.mObj = tcmCost;
            GameManager.SendMessage(SendType.Send_Login, messageObject);
        }

        /// <summary>
        /// 所有的从台上发送消息给Unity的方法, 从这里进行初始化
        /// </summary>
        public static void ReceivePlatFormMessage(string msg)
        {
            // Codes arrive as strings. A code that matches no case falls out of the switch with no
            // effect.
            Debug.LogError("I Have Received Java Message!!!!!!!!!!!!!!");
            Debug.LogError("I Have Received Java Message!!!!!!!!!!!!!!" + msg + ", mIsLogin =" + mIsLogin);
            switch (msg)
            {
                // 平台登入的消息
                case "1":
                // Codes 1 and 3 share this handler. LogInQuick also raises code 3 itself after a
                // code 55, which reuses whatever result, token and ID the Java statics still hold.
                case "3":
                    // A result of 1 means success. Any other value takes the failure branch, which
                    // may show s_LogInMessage.
                    int resultCode = GetJaveClass().GetStatic<int>("s_LogInResult");
                    string resultMsg = GetJaveClass().GetStatic<string>("s_LogInMessage");
                    if (resultCode == 1)
                    {
                        // The token comes from the Java static s_LogInToken. A null or empty token
                        // is sent as an empty string.
                        s_ReturnToken = GetJaveClass().GetStatic<string>("s_LogInToken");
                        GameUtil.Log("ProcessLoginRoomServer JieRu", true);
                        TCM_ROOM_LOGIN2 tcmCost = new TCM_ROOM_LOGIN2();
                        if (string.IsNullOrEmpty(s_ReturnToken))
                        {
                            s_ReturnToken = string.Empty;
                        }
                        tcmCost.tokenid = s_ReturnToken;
                        // The TalkingData account is keyed by the platform login ID before the
                        // login message goes out, so SetServer and SetLevel can work afterwards.
                        SetAccount(GetJaveClass().GetStatic<string>("s_LogInID"));

                        // Same parameter list as SendResCheckMessage, built with the
                        // root-namespace TCltParam type that TCM_ROOM_LOGIN2 expects.
                        TCltParam cltParam = new TCltParam();
                        cltParam.name = "featureStr";
                        cltParam.value = s_GameToken;
                        FixedLongParam(cltParam);
                        tcmCost.logParam.Add(cltParam);

                        cltParam = new TCltParam();
                        cltParam.name = "deviceOs";
                        cltParam.value = "Android";
                        FixedLongParam(cltParam);
                        tcmCost.logParam.Add(cltParam);


                        cltParam = new TCltParam();
                        // s_PhoneSystemType is filled only by GetJaveClass, which already ran on
                        // the result lookup above.
                        cltParam.name = "osVersion";
                        cltParam.value = s_PhoneSystemType;
                        Debug.LogError("I Send osVersion " + s_PhoneSystemType);
                        FixedLongParam(cltParam);
                        tcmCost.logParam.Add(cltParam);

                        cltParam = new TCltParam();
                        cltParam.name = "deviceRatio";
                        // Same width*height format as the version check, for example "1920*1080".
                        cltParam.value = string.Format("{0}*{1}", Screen.width, Screen.height);
                        FixedLongParam(cltParam);
                        tcmCost.logParam.Add(cltParam);

                        cltParam = new TCltParam();
                        cltParam.name = "deviceSerialNo";
                        cltParam.value = s_IMEI;
                        FixedLongParam(cltParam);
                        tcmCost.logParam.Add(cltParam);

                        cltParam = new TCltParam();
                        cltParam.name = "deviceUDID";
                        cltParam.value = s_UUID;
                        FixedLongParam(cltParam);
                        tcmCost.logParam.Add(cltParam);

                        cltParam = new TCltParam();
                        cltParam.name = "deviceMAC";
                        cltParam.value = s_Mac;
                        FixedLongParam(cltParam);
                        tcmCost.logParam.Add(cltParam);

                        cltParam = new TCltParam();
                        cltParam.name = "deviceUA";
                        cltParam.value = s_PhoneName;
                        Debug.LogError("I Send deviceUA " + s_PhoneName);
                        FixedLongParam(cltParam);
                        tcmCost.logParam.Add(cltParam);

                        cltParam = new TCltParam();
                        cltParam.name = "clientVersion";
                        cltParam.value = "1.6.5";
                        Debug.LogError("I Send clientVersion " + cltParam.value);
                        FixedLongParam(cltParam);
                        tcmCost.logParam.Add(cltParam);

                        cltParam = new TCltParam();
                        cltParam.name = "userPass";
                        // Same fallback as the version check: an empty login ID is replaced by the
                        // cached device UUID.
                        string str = GetJaveClass().GetStatic<string>("s_LogInID");
                        if (string.IsNullOrEmpty(str))
                        {
                            str = s_UUID;
                        }
                        cltParam.value = str;
                        Debug.LogError("I Send userChannel " + USER_CHANNEL);
                        tcmCost.logParam.Add(cltParam);
                        FixedLongParam(cltParam);


                        cltParam = new TCltParam();
                        cltParam.name = "userChannel";
                        cltParam.value = USER_CHANNEL;
                        Debug.LogError("I Send userChannel " + USER_CHANNEL);
                        tcmCost.logParam.Add(cltParam);
                        FixedLongParam(cltParam);


                        // Room login uses type 20 / command 3 on the Send_Depot route, unlike the
                        // version check's 2/4 on Send_Login.
                        MessageObject messageObject = new MessageObject();
                        messageObject.mType = 20;
                        messageObject.mCmd = 3;
                        messageObject.mObj = tcmCost;
                        Debug.LogError("I Send token");
                        GameManager.SendMessage(SendType.Send_Depot, messageObject);
                        // The loading UI is shown only when its static instance exists.
                        if (Loading_UI.s_LoadingUI)
                        {
                            Loading_UI.s_LoadingUI.Show();
                        }
                        // Persists GlobalNetDataHolder.sUsername as the last login name once the
                        // login message has been handed to GameManager.
                        GlobalConfig.SetConfig(GlobalConfig.Key_Last_Login_Name, GlobalNetDataHolder.sUsername);
                        Debug.LogError("I Send Logoin Message!!!!!!!!!!!!!!");
                    }
                    else
                    {
                        // On failure, channels in this list show no error popup. Pay checks the
                        // same list of flags to choose its payment path.
                        if (ANDROID_YOUKU || ANDROID_GUANGSU || ANDROID_MIPAD || ANDROID_AnTuoWuXian ||
                            ANDROID_YaYaWan || ANDROID_GuanWang3 || ANDROID_GuanWang3_ShenHe || ANDROID_4399 || ANDROID_SY37 ||
                            ANDROID_MeiZu || ANDROID_MP || ANDROID_JOLOPLAY || ANDROID_ZhangYue || ANDROID_VIVO || ANDROID_3G ||
                            ANDROID_PPS || ANDROID_MSCC || ANDROID_MI || ANDROID_360 || ANDROID_APP_CHINA || ANDROID_DOWNJOY ||
                            ANDROID_NIUX || ANDROID_BF || ANDROID_PAOJIAO || ANDROID_SOGOU || ANDROID_JinLi2 || ANDROID_UC || ANDROID_LENOVO ||
                            ANDROID_WDJ || ANDROID_YYB)
                        {
                            //渠道不要提示登录失败
                        }
                        else
                        {
                            if (ErrorPanel.s_ErrorPanel != null)
                            {
                                ErrorPanel.s_ErrorPanel.Show(resultMsg);
                            }
                        }

                        // Whatever the channel, a failed login always closes the depot connection
                        // and hides the loading UI.
                        GameManager.Instance().CloseConnection(SendType.Send_Depot);
                        if (Loading_UI.s_LoadingUI)
                        {
                            Loading_UI.s_LoadingUI.Hidden();
                        }
                    }
                    break;
                // 超时掉线 
                case "2":
                    // Code 2 takes no action.
                    break;

                // 绑定
                case "4":
                    // Binding results reuse the login statics s_LogInResult and s_LogInMessage,
                    // and 1 means success.
                    int bindSuccess = GetJaveClass().GetStatic<int>("s_LogInResult");
                    if (bindSuccess == 1)
                    {
                        DepotMessage.ShowErrorMessage(Str.L("账号绑定成功"));
                        // On success the temporary binding credentials become the current ones.
                        // They are then persisted together with Key_Has_Bind set to 1, so the
                        // saved name and password match the bound account.
                        GlobalNetDataHolder.sUsername = GlobalNetDataHolder.sTempBindingUserName;
                        GlobalNetDataHolder.sPassword = GlobalNetDataHolder.sTempBindingPassword;
                        GlobalConfig.SetConfig(GlobalConfig.Key_Has_Bind, 1);
                        GlobalConfig.SetConfig(GlobalConfig.Key_Last_Login_Name, GlobalNetDataHolder.sUsername);
                        GlobalConfig.SetConfig(GlobalConfig.Key_Last_Login_Password, GlobalNetDataHolder.sPassword);
                    }
                    else
                    {
                        string bindMsg = GetJaveClass().GetStatic<string>("s_LogInMessage");
                        DepotMessage.ShowErrorMessage(bindMsg);
                    }
                    break;

                // 退出登陆
                case "5":
                    // The logout notice is shown only when the error panel instance exists.
                    if (ErrorPanel.s_ErrorPanel != null)
                    {
                        ErrorPanel.s_ErrorPanel.Show(Str.L("账号登出成功"));
                    }
                    // In the login scene only the depot connection is closed. Elsewhere the game
                    // returns to the login scene and clears s_IsReplaceAccount, so the next
                    // LogInQuick asks the platform to log in again.
                    if (Application.loadedLevelName == "LoginScene")
                    {
                        GameManager.Instance().CloseConnection(SendType.Send_Depot);
                    }
                    else
                    {
                        GameManager.Instance().GobackToLoginScene();
                        s_IsReplaceAccount = false;
                    }
                    break;

                // 退出登陆失败
                case "6":
                    // Falls back to DepotMessage when no error panel instance exists, so the
                    // failure text is always shown by one of the two.
                    if (ErrorPanel.s_ErrorPanel != null)
                    {
                        ErrorPanel.s_ErrorPanel.Show(Str.L("账号登出失败"));
                    }
                    else
                    {
                        DepotMessage.ShowErrorMessage(Str.L("账号登出失败"));
                    }
                    break;

                // 退出游戏
                case "7":
                    // Code 7 quits through Unity directly, while code 10 goes through the Java
                    // Exit call instead.
                    Application.Quit();
                    break;

                // 用于强制重登 - eac key 已经失效
                case "8":
                    // Code 8 only clears DepotUIDataUpdate.s_HasEacKey.
                    DepotUIDataUpdate.s_HasEacKey = false;
                    break;

                // 重新进入游戏 - 用于长时间进入后台后重新进入游戏
                case "9":
                    // Code 9 re-initialises the game's network connection through GameManager.
                    GameManager.Instance().InitConnection();
                    break;

                // 退出游戏
                case "10":
                    Exit();
                    break;

                // Check FAIL
                case "11":
                    // Code 11 relies on the static ResCheckUI.s_UICheckManger being present.
                    ResCheckUI.s_UICheckManger.OpenUrl();
                    break;
                // back to login
                case "12":
                    GameManager.Instance().GobackToLoginScene();
                    // After returning to the login scene, one channel also has the platform show
                    // an exit message.
                    if (ANDROID_SOGOU)
                    {
                        ShowExitGameMsg("切换账号需要退出并重新登录游戏!");
                    }
                    break;

                // 平台代码初始化
                case "50":
                    TKInit();
                    Debug.LogError("TK Init");
                    break;
                case "51":
                    TKExit();
                    Debug.LogError("TK Exit");
                    break;
                // 注销
                case "55":
                    // Marks an account replacement before leaving the current scene, so the next
                    // LogInQuick replays code 3 instead of calling the platform. Unlike code 5,
                    // the flag stays set on both branches.
                    s_IsReplaceAccount = true;
                    if (Application.loadedLevelName == "LoginScene")
                    {
                        GameManager.Instance().CloseConnection(SendType.Send_Depot);
                    }
                    else
                    {
                        GameManager.Instance().GobackToLoginScene();
                    }
                    break;
                case "56":
                    // Code 56 relies on the static BuyPanelTotalController instance being present.
                    BuyPanelTotalController.sBuyPanelTotalController.enableShowOrFalse = true;
                    break;
                //添加移动根据isLogin值判定是否进入游戏
                case "57":
                    // Code 57 stores the text "true" under the isLogined PlayerPrefs key.
                    PlayerPrefs.SetString("isLogined", "true");
                    break;
            }
        }

        public static void SetString(string Name, string Value)
        {
            // Writes a named static string field on the Java bridge class. Pay and SetGameInfo use
            // this to stage values before the CallStatic that reads them.
            GetJaveClass().SetStatic<string>(Name, Value);
        }

        public static void SetBoolean(string Name, bool Value)
        {
            // Boolean counterpart of SetString, writing through the same cached bridge.
            GetJaveClass().SetStatic<bool>(Name, Value);
        }


        /// <summary>
        /// The cached bridge class. It is null until the first GetJaveClass call and is created
        /// only once.
        /// </summary>
        private static AndroidJavaClass jc;
        public static AndroidJavaClass GetJaveClass()
        {
            if (jc == null)
            {
                // jc is assigned before the nested GetJaveClass calls below, so those calls return
                // the new object instead of running this block again.
                jc = new AndroidJavaClass("com.minolor.game.tank3D.Platform");
                //获取Unity中的android统计方法
                s_Mac = GetJaveClass().GetStatic<string>("s_MacAdress");
                // Game token, IMEI, UUID, device id and channel id come from Java statics. Model,
                // name and OS text come from Unity's SystemInfo.
                s_GameToken = GetJaveClass().GetStatic<string>("GAME_TOKEN");
                s_IMEI = GetJaveClass().GetStatic<string>("s_IMEI");
                s_UUID = GetJaveClass().GetStatic<string>("s_uuid");
                s_PhoneMode = SystemInfo.deviceModel;
                s_PhoneName = SystemInfo.deviceName;
                s_PhoneSystemType = SystemInfo.operatingSystem;
                s_DeviceId = GetJaveClass().GetStatic<string>("s_DeviceId");
                s_ChannelId = GetJaveClass().GetStatic<string>("s_ChannelId");
                Debug.LogError("######  s_DeviceId !!!!!!!!!!!!!!" + s_DeviceId + "  s_ChannelId = " + s_ChannelId);
                // Must run after s_DeviceId and s_ChannelId are read, because the channel lookup
                // compares those two values.
                CheckCurDeviceId();
            }
            return jc;
        }
        /// <summary>
        /// 检查当前设备id
        /// </summary>
        public static void CheckCurDeviceId()
        {
            // Checks s_DeviceId against each constant in turn and stops at the first match. For
            // example, an id equal to mDK_ID sets USER_CHANNEL to "DK" and ANDROID_DK to true.
            if (s_DeviceId.Equals(mGuanWang3_ID))
            {
                Debug.LogError("###### 当前 渠道 是 ExampleGames");
                USER_CHANNEL = "GuanWang3";
                ANDROID_GuanWang3 = true;
            }
            else if(s_DeviceId.Equals(mUC_ID))
            {
                Debug.LogError("###### 当前 渠道 是 UC(九游)");
                USER_CHANNEL = "UC";
                ANDROID_UC = true;        	
            }else if(s_DeviceId.Equals(mOPPO_ID))
            {
                Debug.LogError("###### 当前 渠道 是 OPPO(可可)");
                USER_CHANNEL = "OPPO";
                ANDROID_OPPO = true;
            }else if(s_DeviceId.Equals(m360_ID))
            {
                Debug.LogError("###### 当前 渠道 是 360");
                USER_CHANNEL = "360";
                ANDROID_360 = true;
            }else if (s_DeviceId.Equals(mDownJoy_ID))
            {
                Debug.LogError("###### 当前 渠道 是 DownJoy");
                USER_CHANNEL = "DownJoy";
                ANDROID_DOWNJOY = true;
            }else if (s_DeviceId.Equals(m91_ID))
            {
                Debug.LogError("###### 当前 渠道 是 91");
                USER_CHANNEL = "91";
                ANDROID_91 = true;
            }else if (s_DeviceId.Equals(mANZHI_ID))
            {
                Debug.LogError("###### 当前 渠道 是 anzhi");
                USER_CHANNEL = "anzhi";
                ANDROID_ANZHI = true;
            }else if (s_DeviceId.Equals(mDK_ID))
            {
                Debug.LogError("###### 当前 渠道 是 DK");
                USER_CHANNEL = "DK";
                ANDROID_DK = true;
            }else if (s_DeviceId.Equals(mJIFENG_ID))
            {
                Debug.LogError("###### 当前 渠道 是 jifeng");
                USER_CHANNEL = "jifeng";
                ANDROID_JIFENG = true;
            }else if (s_DeviceId.Equals(mLENOVO_ID))
            {
                Debug.LogError("###### 当前 渠道 是 lenovo");
                USER_CHANNEL = "lenovo";
                ANDROID_LENOVO = true;
            }else if (s_DeviceId.Equals(m3G_ID))
            {
                Debug.LogError("###### 当前 渠道 是 3g");
                USER_CHANNEL = "3g";
                ANDROID_3G = true;
            }else if (s_DeviceId.Equals(mMI_ID))
            {
                // When the device id matches mMI_ID but the channel id matches neither constant,
                // no flag is set and USER_CHANNEL keeps its earlier value.
                if (s_ChannelId.Equals(mMI_ChannelId))
                {
                    Debug.LogError("###### 当前 渠道 是 MI");
                    USER_CHANNEL = "mi";
                    ANDROID_MI = true;
                }
                else if (s_ChannelId.Equals(mMIPad_ChannelId))
                {
                    Debug.LogError("###### 当前 渠道 是 MIPAD");
                    USER_CHANNEL = "mipad";
                    ANDROID_MIPAD = true;
                }
            }else if (s_DeviceId.Equals(mHUAWEI_ID))
            {
                Debug.LogError("###### 当前 渠道 是 huawei");
                USER_CHANNEL = "huawei";
                ANDROID_HUAWEI = true;
            }else if (s_DeviceId.Equals(mAPP_CHINA_ID))
            {
                Debug.LogError("###### 当前 渠道 是 appChina");
                USER_CHANNEL = "appChina";
                ANDROID_APP_CHINA = true;
            }else if (s_DeviceId.Equals(mWDJ_ID))
            {
                Debug.LogError("###### 当前 渠道 是 WDJ");
                USER_CHANNEL = "WDJ";
                ANDROID_WDJ = true;
            }else if (s_DeviceId.Equals(mVIVO_ID))
            {
                Debug.LogError("###### 当前 渠道 是 VIVO");
                USER_CHANNEL = "VIVO";
                ANDROID_VIVO = true;
            }else if (s_DeviceId.Equals(mSAMSUNG_ID))
            {
                Debug.LogError("###### 当前 渠道 是 SAMSUNG");
                USER_CHANNEL = "SAMSUNG";
                ANDROID_SAMSUNG = true;
            }else if (s_DeviceId.Equals(mSOGOU_ID))
            {
                Debug.LogError("###### 当前 渠道 是 SOGOU");
                USER_CHANNEL = "SOGOU";
                ANDROID_SOGOU = true;
            }else if (s_DeviceId.Equals(mKUWO_ID))
            {
                Debug.LogError("###### 当前 渠道 是 KUWO");
                USER_CHANNEL = "KUWO";
                ANDROID_KUWO = true;
            }else if (s_DeviceId.Equals(mDUOWAN_ID))
            {
                Debug.LogError("###### 当前 渠道 是 DUOWAN");
                USER_CHANNEL = "DUOWAN";
                ANDROID_DUOWAN = true;
            }else if (s_DeviceId.Equals(mYOUKU_ID))
            {
                Debug.LogError("###### 当前 渠道 是 YOUKU");
                USER_CHANNEL = "youku";
                ANDROID_YOUKU = true;
            }else if (s_DeviceId.Equals(mPPS_ID))
            {
                Debug.LogError("###### 当前 渠道 是 PPS");
                USER_CHANNEL = "PPS";
                ANDROID_PPS = true;
            }else if(s_DeviceId.Equals(mGUANGSU_ID))
            {
                Debug.LogError("###### 当前 渠道 是 GUANGSU");
                USER_CHANNEL = "guangsu";
                ANDROID_GUANGSU = true;
            }else if(s_DeviceId.Equals(mAnTuoWuXian_ID))
            {
                Debug.LogError("###### 当前 渠道 是 AnTuoWuXian");
                USER_CHANNEL = "AnTuoWuXian";
                ANDROID_AnTuoWuXian = true;
            }else if (s_DeviceId.Equals(mYaYaWan_ID))
            {
                Debug.LogError("###### 当前 渠道 是 YaYaWan");
                USER_CHANNEL = "YaYaWan";
                ANDROID_YaYaWan = true;
            }else if (s_DeviceId.Equals(mJinLi2_ID))
            {
                Debug.LogError("###### 当前 渠道 是 JinLi2");
                USER_CHANNEL = "JinLi2";
                ANDROID_JinLi2 = true;
            }else if (s_DeviceId.Equals(m4399_ID))
            {
                Debug.LogError("###### 当前 渠道 是 4399");
                USER_CHANNEL = "4399";
                ANDROID_4399 = true;      	
            }else if(s_DeviceId.Equals(mSY37_ID))
            {
                Debug.LogError("###### 当前 渠道 是 SY37");
                USER_CHANNEL = "SY37";
                ANDROID_SY37 = true;            	
            }else if(s_DeviceId.Equals(mSY37_MeiZu))
            {
                Debug.LogError("###### 当前 渠道 是 mz");
                USER_CHANNEL = "mz";
                ANDROID_MeiZu = true;            	
            }else if(s_DeviceId.Equals(mMP_ID))
            {
                Debug.LogError("###### 当前 渠道 是 mp");
                USER_CHANNEL = "mp";
                ANDROID_MP = true;
            }else if(s_DeviceId.Equals(mZhangYue_ID))
            {
                Debug.LogError("###### 当前 渠道 是 ZhangYue");
                USER_CHANNEL = "ZhangYue";
                ANDROID_ZhangYue = true;
            }else if(s_DeviceId.Equals(mJOLOPLAY_ID))
            {
                Debug.LogError("###### 当前 渠道 是 joloplay");
                USER_CHANNEL = "joloplay";
                ANDROID_JOLOPLAY = true;
            }else if(s_DeviceId.Equals(mMSCC_ID))
            {
                Debug.LogError("###### 当前 渠道 是 MSCC");
                USER_CHANNEL = "MSCC";
                ANDROID_MSCC = true;
            }else if(s_DeviceId.Equals(mNIUX_ID))
            {
                Debug.LogError("###### 当前 渠道 是 xunlei");
                USER_CHANNEL = "MSCC";
                ANDROID_NIUX = true;
            }else if(s_DeviceId.Equals(mBF_ID))
            {
                Debug.LogError("###### 当前 渠道 是 bf");
                USER_CHANNEL = "bf";
                ANDROID_BF = true;
            }else if (s_DeviceId.Equals(mPAOJIAO_ID))
            {
                Debug.LogError("###### 当前 渠道 是 paojiao");
                USER_CHANNEL = "paojiao";
                ANDROID_PAOJIAO = true;
            }else if (s_DeviceId.Equals(mYYB_ID))
            {
                Debug.LogError("###### 当前 渠道 是 应用宝");
                USER_CHANNEL = "YYB";
                ANDROID_YYB = true;
            }else if(s_DeviceId.Equals(mGuanWang_SHENHE_ID))
            {
                Debug.LogError("###### 当前 渠道 是 文化部 审核");
                USER_CHANNEL = "shenhezhuanyong";
                ANDROID_GuanWang3_ShenHe = true;
            }else if(s_DeviceId.Equals(mGuanWang_Test))
            {
                Debug.LogError("###### 当前 渠道 是 官网带测试服的");
                USER_CHANNEL = "PC";
                // This branch reuses the ANDROID_GuanWang3 flag, so flag checks treat both ids
                // alike while USER_CHANNEL differs ("PC" here).
                ANDROID_GuanWang3 = true;
            }else
            {
                // An unmatched id clears USER_CHANNEL and sets no flag. Channel-dependent code
                // then takes its default paths: a failed login shows the error panel, and Pay
                // sends the server ID and role name.
                USER_CHANNEL = string.Empty;
            }
        }
        /// 这个意思就是游戏已经发送登陆到的平台的消息了， 
        /// 游戏再次和平台之间保持联系的方式就是通过平台的方法
        public static void LogIn (string user, string psd)
        {
            string[] param = { user, psd };
            // Passes the user name and password as a two-element string array. The result comes
            // back later through ReceivePlatFormMessage.
            GetJaveClass().CallStatic("LogIn", param);
        }

        //微信分享
        public static void WeiXinShare(string mMessage,string mPath)
        {
            string[] param = { mMessage, mPath };
            // Passes the message and the path as a two-element string array to the Java method.
            GetJaveClass().CallStatic("WeiXinShare", param);
        }

        //体力设置提醒
        public static void SetAlarm(string mTime,string mPushContents)
        {
            string[] param = { mTime, mPushContents };
            // Passes the time text and the push content as a two-element string array.
            GetJaveClass().CallStatic("SetAlarm", param);
        }

        //关闭体力设置提醒
        public static void StopAlarm()
        {
            string[] param = {string.Empty};
            // Like most no-argument calls here, this passes a one-element array holding an empty
            // string.
            GetJaveClass().CallStatic("StopAlarm", param);
        }

        public static void LogInQuick ()
        {
            // Normally asks the platform for a quick login. After code 55 it instead clears the
            // flag and replays code 3 locally, so only one replay happens per replacement.
            if (!s_IsReplaceAccount)
            {
                string[] param = { string.Empty };
                GetJaveClass().CallStatic("LogInQuick", param);
            }
            else
            {
                s_IsReplaceAccount = false;
                ReceivePlatFormMessage("3");
            }
        }

        public static void Pay()
        {
            if (ANDROID_YOUKU || ANDROID_GUANGSU || ANDROID_MIPAD || ANDROID_AnTuoWuXian ||
                ANDROID_YaYaWan || ANDROID_GuanWang3 || ANDROID_GuanWang3_ShenHe || ANDROID_4399 || ANDROID_SY37 ||
                ANDROID_MeiZu || ANDROID_MP || ANDROID_JOLOPLAY || ANDROID_ZhangYue || ANDROID_VIVO || ANDROID_3G ||
                ANDROID_PPS || ANDROID_MSCC || ANDROID_MI || ANDROID_360 || ANDROID_APP_CHINA || ANDROID_DOWNJOY ||
                ANDROID_NIUX || ANDROID_BF || ANDROID_PAOJIAO || ANDROID_SOGOU || ANDROID_JinLi2 || ANDROID_UC || ANDROID_LENOVO ||
                ANDROID_WDJ || ANDROID_YYB)
            {
                // The listed channels receive only the delivery URL. All others receive the server
                // ID and the role name, which needs TankNetDataHolder.sPlayer to be set. Both
                // paths stage the values before calling Pay.
                SetString("s_DUrl", s_Deliver_URL);
            }
            else
            {
                SetString("s_ServerID", s_ServerID);
                SetString("s_RoleName", TankNetDataHolder.sPlayer.Name);
            }
            string[] param = { string.Empty };
            GetJaveClass().CallStatic("Pay", param);

        }

        /// <summary>
        /// 账号绑定 游客转帐号
        /// </summary>
        /// <param name="pName"></param>
        /// <param name="psw"></param>
        public static void Bind(string pName, string psw)
        {
            // Passes the name and password as a two-element array. Platform code 4 carries the
            // binding result back.
            string[] param = {pName, psw};
            GetJaveClass().CallStatic("Bind" , param);
        }

        /// <summary>
        /// 打开论坛
        /// </summary>
        public static void BBS()
        {
            string[] param = { string.Empty };
            GetJaveClass().CallStatic("BBS", param);
        }

        /// <summary>
        /// 关闭小悬浮窗
        /// </summary>
        public static void CloseFloatFrame()
        {
            string[] param = { string.Empty };
            GetJaveClass().CallStatic("CloseFloatFrame", param);
        }

        /// <summary>
        /// 退出游戏
        /// </summary>
        public static void Exit()
        {
            string[] param = {string.Empty};
            // Platform code 10 also calls this method.
            GetJaveClass().CallStatic("Exit", param);
        }

        /// <summary>
        /// 断线重连
        /// </summary>
        public static void ReInitConnect()
        {
            string[] param = {string.Empty};
            // Passes the same one-element empty-string array as the other no-argument calls.
            GetJaveClass().CallStatic("ReInitConnect", param);
        }

        /// <summary>
        /// 运行中应用信息收集
        /// </summary>
        /// <returns></returns>
        public static string[] GetRunningAppInfo()
        {
            string[] param = {string.Empty};
            // The Java method returns a single '|'-joined string, so "a|b|c" becomes three
            // entries. A null or empty result makes this return null rather than an empty array,
            // so callers must check for null.
            string appInfo = GetJaveClass().CallStatic<string>("GetRunningAppinfo", param);
            if (string.IsNullOrEmpty(appInfo))
            {
                return null;
            }
            else
            {
                return appInfo.Split('|');
            }
        }
		/// <summary>
		/// 显示退出游戏的提示
		/// </summary>
		/// <param name="msg"></param>
		public static void ShowExitGameMsg(string msg)
		{
			// The message is passed as the single element of an object array.
			GetJaveClass().CallStatic("ShowExitGameMsg", new object[]{msg});
		}

        /// <summary>
        /// 初始化伴生app列表
        /// </summary>
        /// <param name="list"></param>
        public static void InitBanAppList(string list)
        {
            // The whole list travels as one string in a single-element object array.
            GetJaveClass().CallStatic("InitBanList", new object[]{list});
        }

        /// <summary>
        /// 检测伴生app列表
        /// </summary>
        public static void CheckBanList()
        {
            string[] param = {string.Empty};
            // Passes the same one-element empty-string array as the other no-argument calls.
            GetJaveClass().CallStatic("CheckBanApp", param);
        }


        /// <summary>
        /// 用户中心
        /// </summary>
        public static void UserCenter()
        {
            string[] param = { string.Empty};
            GetJaveClass().CallStatic("UserCenter", param);
        }

        /// <summary>
        /// 退出登陆 登出
        /// </summary>
        public static void LogOut()
        {
            string[] param = {string.Empty};
            // Passes the same one-element empty-string array as the other no-argument calls.
            GetJaveClass().CallStatic("LogOut", param);
        }

        /// <summary>
        /// 切换账号
        /// </summary>
        public static void Replace()
        {
            string[] param = {string.Empty};
            // Passes the same one-element empty-string array as the other no-argument calls.
            GetJaveClass().CallStatic("Replace", param);
        }

        /// <summary>
        /// 打开升级的Url
        /// </summary>
        /// <param name="tip">是否显示提示</param>
        /// <param name="force">是否强更</param>
        public static void OpenUpdateUrl(string tip, string force)
        {
            // A localized prompt text is added as the third argument after tip and force. All
            // three are passed as strings.
            string[] param = {tip, force, Str.L("系统检测到您并未开启wifi网络 是否仍然更新?") };
            GetJaveClass().CallStatic("OpenUpdateUrl", param);
        }

        /// <summary>
        /// 设置游戏信息
        /// </summary>
        /// <param name="type">1 上线 2 创建角色 3登陆 4 角色升级</param>
        public static void SetGameInfo(int type)
        {
            // Send message to plugin - game info 
            Debug.LogError("Set Game Info: " + s_ServerID);
            // Every value is staged in Java statics before the SetGameInfo call, so the Java side
            // can read them. TankNetDataHolder.sPlayer must be set by then.
            var serverName = GlobalNetDataHolder.GetServerName();
            //设置账号区服 接入SY平台
            SetString("s_ServerID", s_ServerID);
            SetString("s_RoleName", TankNetDataHolder.sPlayer.Name);
            SetString("s_ServerName",serverName);
            SetString("s_RoleID", TankNetDataHolder.sPlayer.SummonerID);
            SetString("s_RoleLvel", TankNetDataHolder.sPlayer.Level.ToString());
            //UC专用
            SetString("s_RoleViPLevel",TankNetDataHolder.sVipLv.ToString());
            // The type number travels as text, so 2 becomes "2".
            string[] param = { type.ToString() };
            GetJaveClass().CallStatic("SetGameInfo", param);
        }

        /// <summary>
        /// 显示规则(wifi)
        /// </summary>
        public static void ShowRule()
        {
            string[] param = {string.Empty};
            GetJaveClass().CallStatic("ShowRule", param);
        }

        /// <summary>
        /// uc购买会员功能
        /// </summary>
        public static void UCBuyVip()
        {
            string[] param = { string.Empty };
            GetJaveClass().CallStatic("UCBuyVip" , param);
        }

        /// <summary>
        /// 切换账号时刷新  避免切换账号不显示登陆界面
        /// </summary>
        public static void SetZoneIdAndRoleName()
        {
            // Needs TankNetDataHolder.sPlayer and s_ServerID to be set. Both are passed as a
            // two-element array.
            string roleName = TankNetDataHolder.sPlayer.Name;
            string[] param = {s_ServerID, roleName};
            GetJaveClass().CallStatic("SetZonIdRoleName", param);
        }
    }

}
