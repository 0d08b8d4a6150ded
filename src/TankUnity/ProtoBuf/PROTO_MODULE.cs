// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_MODULE
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_MODULE_REQUEST")]
  public partial class TCM_MODULE_REQUEST : global::ProtoBuf.IExtensible
  {
    public TCM_MODULE_REQUEST() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MODULE_CLOSE")]
  public partial class TSM_MODULE_CLOSE : global::ProtoBuf.IExtensible
  {
    public TSM_MODULE_CLOSE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MODULE_OPEN")]
  public partial class TSM_MODULE_OPEN : global::ProtoBuf.IExtensible
  {
    public TSM_MODULE_OPEN() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MODULE_UPDATE")]
  public partial class TSM_MODULE_UPDATE : global::ProtoBuf.IExtensible
  {
    public TSM_MODULE_UPDATE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
