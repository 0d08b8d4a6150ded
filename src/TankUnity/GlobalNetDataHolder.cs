/*
 * Keeps login-stage state in static fields shared by the login screen, LoginManager and the
 * platform code; they live for the whole run, and LoginManager's clear step resets the room-login
 * parts.
 */
using System.Collections.Generic;
using PROTO_SHARE;

namespace TankUnity
{
    /// <summary>
    /// 登录阶段的数据：账号、登录服务器给的服务器列表、所选服务器、车库服务器登录后的数据。
    /// </summary>
    public static class GlobalNetDataHolder
    {
        public static string sUsername = string.Empty;
        public static string sPassword = string.Empty;
        //绑定账号时先记下，平台回复绑定成功后才写入 sUsername / sPassword
        public static string sTempBindingUserName = string.Empty;
        public static string sTempBindingPassword = string.Empty;

        //登录服务器发来的服务器分组，以及展开后的服务器列表
        public static List<TRoomSvrGroup> sServerRooms = null;
        public static List<TRoomSvrInfo> sServerList = null;
        //当前选择的服务器在 sServerList 中的序号
        public static int sServerIndex = 0;

        //车库服务器二次登录成功的数据（战场登录要用其中的 loginuserkey）
        public static PROTO_ROOM_LOGIN.TSM_ROOM_LOGIN2OK sLoginData2 = null;
        //车库服务器的代码版本，例如 "v1.0.1"
        public static string sRoomCodeVersion = string.Empty;

        /// <summary>
        /// 当前选择的服务器名称；列表还没有或序号越界时为空串。
        /// </summary>
        public static string GetServerName()
        {
            // An index set before the list arrives, or left over from a longer list, returns an
            // empty name instead of throwing.
            if (sServerList == null || sServerIndex < 0 || sServerIndex >= sServerList.Count)
            {
                return string.Empty;
            }
            return sServerList[sServerIndex].name;
        }

        /// <summary>
        /// 老版本的车库服务器（v1.0.1、v1.0.3）没有后来加入的功能。
        /// </summary>
        public static bool IsRoomOldVersion()
        {
            // Trimmed before comparing, so surrounding spaces still match; an empty version, as
            // before the room server reports one, counts as new.
            string Version = sRoomCodeVersion.Trim();
            return Version.Equals("v1.0.1") || Version.Equals("v1.0.3");
        }
    }
}
