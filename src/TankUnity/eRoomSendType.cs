namespace TankUnity
{
    /// <summary>
    /// 车库服务器的协议族（TankNetProtocolDefine）：匹配（PROTO_MATCH）与任务（PROTO_TASK_INFO）。
    /// </summary>
    public enum eRoomSendType
    {
        eRM_MULTIPLAYER_BATTLE = TankEnums.NetMsg_Match,   //25 匹配
        eRM_TASK_INFO_REQ = 60,                            //任务、评价
    }
}
