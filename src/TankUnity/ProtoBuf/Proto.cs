// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace Proto
{
  [global::ProtoBuf.ProtoContract(Name=@"ServerType")]
  public enum ServerType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"CorpsServer")]
    CorpsServer = 67
  }

}
