// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ARENA_MEMBER
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_CHGSTATUS")]
  public partial class TSM_MEMBER_CHGSTATUS : global::ProtoBuf.IExtensible
  {
    public TSM_MEMBER_CHGSTATUS() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
