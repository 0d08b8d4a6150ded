// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_LIMIT
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CLIENT_LIMIT")]
  public partial class TSM_CLIENT_LIMIT : global::ProtoBuf.IExtensible
  {
    public TSM_CLIENT_LIMIT() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
