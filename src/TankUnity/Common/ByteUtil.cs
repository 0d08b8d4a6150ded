using System;
using System.Runtime.InteropServices;
using System.Text;
using TankUnity.DebugUtil;

namespace TankUnity.Common
{
    /// <summary>
    /// 字节转换：网络层的收包缓冲是char[]，每个char放一个字节；包头和网关包是按C结构体排列的struct。
    /// </summary>
    public static class ByteUtil
    {
        /// <summary>
        /// How ToBytes and ToChars map the chars of a buffer to bytes. With both off (as
        /// TankNetConnectManager sets them) each char holds one byte, which is what the splitter
        /// reads; on, the chars are encoded as UTF-8 or UTF-16 text.
        /// </summary>
        public static bool IS_UTF8_ENCODING = false;
        public static bool IS_UNICODE_ENCODING = false;

        /// <summary>
        /// Logs every struct converted to or from bytes.
        /// </summary>
        public static bool IS_DEBUG_PACKDATA = false;

        public static byte[] ToBytes(char[] chars)
        {
            if (chars == null)
            {
                return null;
            }
            if (IS_UTF8_ENCODING)
            {
                return Encoding.UTF8.GetBytes(chars);
            }
            if (IS_UNICODE_ENCODING)
            {
                return Encoding.Unicode.GetBytes(chars);
            }
            byte[] bytes = new byte[chars.Length];
            for (int i = 0; i < chars.Length; i++)
            {
                bytes[i] = (byte)chars[i];
            }
            return bytes;
        }

        /// <summary>
        /// The first length bytes as chars, the reverse of ToBytes.
        /// </summary>
        public static char[] ToChars(byte[] bytes, int length)
        {
            if (IS_UTF8_ENCODING)
            {
                return Encoding.UTF8.GetChars(bytes, 0, length);
            }
            if (IS_UNICODE_ENCODING)
            {
                return Encoding.Unicode.GetChars(bytes, 0, length);
            }
            char[] chars = new char[length];
            for (int i = 0; i < length; i++)
            {
                chars[i] = (char)bytes[i];
            }
            return chars;
        }

        /// <summary>
        /// Reads a struct of the given type from the first length bytes. Throws when bytes is null
        /// or shorter than length; fields past length read as 0.
        /// </summary>
        public static object BytesToStuct(byte[] bytes, Type type, int length)
        {
            byte[] buffer = new byte[Math.Max(Marshal.SizeOf(type), length)];
            Array.Copy(bytes, 0, buffer, 0, length);
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                object result = Marshal.PtrToStructure(handle.AddrOfPinnedObject(), type);
                if (IS_DEBUG_PACKDATA)
                {
                    DebugLogWindow.Log(string.Format("BytesToStuct {0} [{1}]", type.Name, BitConverter.ToString(bytes, 0, length)));
                }
                return result;
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>
        /// The struct's bytes, cut or zero-padded to length.
        /// </summary>
        public static byte[] StructToBytes(object structObj, int length)
        {
            byte[] buffer = new byte[Math.Max(Marshal.SizeOf(structObj), length)];
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(structObj, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                handle.Free();
            }
            byte[] bytes = new byte[length];
            Array.Copy(buffer, bytes, length);
            if (IS_DEBUG_PACKDATA)
            {
                DebugLogWindow.Log(string.Format("StructToBytes {0} [{1}]", structObj.GetType().Name, BitConverter.ToString(bytes)));
            }
            return bytes;
        }
    }
}
