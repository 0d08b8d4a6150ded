// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ROWLOGIN
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROWLOGIN_AWARD")]
  public partial class TSM_ROWLOGIN_AWARD : global::ProtoBuf.IExtensible
  {
    public TSM_ROWLOGIN_AWARD() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
