// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_GUIDANCE
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_GUIDANCE")]
  public partial class TSM_GUIDANCE : global::ProtoBuf.IExtensible
  {
    public TSM_GUIDANCE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
