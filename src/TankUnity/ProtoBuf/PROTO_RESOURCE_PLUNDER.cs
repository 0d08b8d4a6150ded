// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_RESOURCE_PLUNDER
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ASK_DATA")]
  public partial class TCM_ASK_DATA : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// None of the four message types in this namespace declares a field, so each serializes to an
    /// empty body and decodes whatever arrives into its extension store only.
    /// </summary>
    public TCM_ASK_DATA() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_START_BATTLE")]
  public partial class TCM_START_BATTLE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Like TCM_ASK_DATA, it holds nothing but the extension store. Because the wire bytes are
    /// identical, protobuf-net tells the two apart only by the CLR type it is asked to read or
    /// write.
    /// </summary>
    public TCM_START_BATTLE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_SYNC_BASE_DATA")]
  public partial class TSM_SYNC_BASE_DATA : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Any fields present in this message survive decoding as unknown data reachable through
    /// IExtensible, but no typed property exposes them.
    /// </summary>
    public TSM_SYNC_BASE_DATA() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_SYNC_DROP_DATA")]
  public partial class TSM_SYNC_DROP_DATA : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same empty shape: decoding succeeds for any well-formed body, and reading the instance
    /// yields no values.
    /// </summary>
    public TSM_SYNC_DROP_DATA() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
