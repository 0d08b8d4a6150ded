/*
 * Formats pack heads and pack records as one-line strings for the network debug log.
 */
using System;
using TankUnity.Common;
using TankUnity.Net;

namespace TankUnity.DebugUtil
{
    /// <summary>
    /// Texts of a split packet for the debug log.
    /// </summary>
    public static class TankNetDebugger
    {
        public static string PackHead(TankNetPackDefine._TPACK_HEAD head)
        {
            return string.Format("PackHead usLen {0} btCmdType {1} btCommand {2}", head.usLen, head.btCmdType, head.btCommand);
        }

        public static string PackRecord(PackRecord record)
        {
            // Null data prints as null; otherwise the bytes appear as hyphen-separated hex pairs,
            // like 0A-FF.
            string data = record.pPackData == null ? "null" : BitConverter.ToString(ByteUtil.ToBytes(record.pPackData));
            return string.Format("PackRecord nPackLen {0} [{1}]", record.nPackLen, data);
        }
    }
}
