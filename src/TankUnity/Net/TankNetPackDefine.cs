namespace TankUnity.Net
{
    /// <summary>
    /// 包的定义：包头和网关结构体的长度（字节），与服务器的C结构体一致。
    /// Every frame is a _TPACK_HEAD (_TPACK_HEAD.cs) followed by its body; usLen counts both.
    /// The gateway bodies are the fixed-layout structs of PROTO_GATEWAY, marshaled as they are.
    /// </summary>
    public static partial class TankNetPackDefine
    {
        /// <summary>
        /// usLen (2 bytes, little-endian), btCmdType, btCommand.
        /// </summary>
        public const ushort _TPACK_HEAD_Length = 4;

        /// <summary>
        /// TCM_GATE_INIT_CRYPTO_RESULT: unDecode, unEncode, unClientVersion.
        /// </summary>
        public const int CRYPTO_Length = 12;
        public const int TSM_GATE_INIT_CRYPTO_Length = 8;
        public const int TSM_GATE_KEEPACTIVE_Length = 4;
        public const int TSM_GATE_KEEPACTIVE_RESULT_Length = 4;
        public const int TCM_GATE_KEEPACTIVE_Length = 4;
        public const int TCM_GATE_KEEPACTIVE_RESULT_Length = 4;
    }
}
