namespace TankUnity
{
    /// <summary>
    /// 车库服务器的协议族（MessageObject.mType）：对战匹配 PROTO_MATCH（25），任务与活动 PROTO_TASK_INFO（60）。
    /// </summary>
    public enum eRoomSendType
    {
        eRM_MULTIPLAYER_BATTLE = 25,
        eRM_TASK_INFO_REQ = 60,
    }
}
