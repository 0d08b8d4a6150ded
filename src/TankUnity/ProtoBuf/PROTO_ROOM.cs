// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ROOM.Message_mode35
{
  [global::ProtoBuf.ProtoContract(Name=@"CMSG_ADD_FRIEND_ONLYBY_ID")]
  public enum CMSG_ADD_FRIEND_ONLYBY_ID
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Value")]
    Value = 11
  }

  [global::ProtoBuf.ProtoContract(Name=@"CMSG_FRIENDLIST_APPEND")]
  public enum CMSG_FRIENDLIST_APPEND
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Value")]
    Value = 2
  }

  [global::ProtoBuf.ProtoContract(Name=@"CMSG_FRIENDLIST_MOVE")]
  public enum CMSG_FRIENDLIST_MOVE
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Value")]
    Value = 3
  }

}
