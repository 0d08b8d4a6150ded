// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_VIP
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_VIP_DATA")]
  public partial class TSM_VIP_DATA : global::ProtoBuf.IExtensible
  {
    public TSM_VIP_DATA() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_VIP_INFO")]
  public partial class TSM_VIP_INFO : global::ProtoBuf.IExtensible
  {
    public TSM_VIP_INFO() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
