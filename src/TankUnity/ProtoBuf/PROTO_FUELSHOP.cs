// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_FUELSHOP
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FUELSHOP_COUNTDOWN")]
  public partial class TSM_FUELSHOP_COUNTDOWN : global::ProtoBuf.IExtensible
  {
    public TSM_FUELSHOP_COUNTDOWN() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FUELSHOP_INFO")]
  public partial class TSM_FUELSHOP_INFO : global::ProtoBuf.IExtensible
  {
    public TSM_FUELSHOP_INFO() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
