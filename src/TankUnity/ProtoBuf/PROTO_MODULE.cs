// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_MODULE
{
  /// <summary>
  /// Only the numbers 1 and 2 go on the wire; the Name strings are used for schema matching.
  /// Renumbering an entry changes what the other side decodes. No member has the value 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MODULE_ID")]
  public enum MODULE_ID
  {
    [global::ProtoBuf.ProtoEnum(Name=@"MODULE_CHOUJIANG")]
    MODULE_CHOUJIANG = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"MODULE_UC_ACTIVITY")]
    MODULE_UC_ACTIVITY = 2
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_MODULE_REQUEST")]
  public partial class TCM_MODULE_REQUEST : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has no fields, so an instance serializes to an empty payload. Any unknown fields that arrive
    /// are kept only through the extension object below.
    /// </summary>
    public TCM_MODULE_REQUEST() {}

    /// <summary>
    /// Holds fields read from the stream that this contract does not declare, so they are written
    /// back out on re-serialization instead of dropped. Stays null until protobuf-net first asks
    /// for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net, which allocates the extension buffer lazily. With createIfMissing
    /// false it returns null when nothing unknown has been read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MODULE_CLOSE")]
  public partial class TSM_MODULE_CLOSE : global::ProtoBuf.IExtensible
  {
    public TSM_MODULE_CLOSE() {}

    /// <summary>
    /// Typed as uint rather than MODULE_ID, so a MODULE_ID value must be cast to store it, and
    /// values other than 1 or 2 are kept unchecked.
    /// </summary>
    private uint _moduleid = default(uint);
    /// <summary>
    /// Written as a varint under tag 1. Because DefaultValue is 0, a 0 is omitted when serializing,
    /// so a reader cannot tell "0" from "field absent".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"moduleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint moduleid
    {
      get { return _moduleid; }
      set { _moduleid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MODULE_OPEN")]
  public partial class TSM_MODULE_OPEN : global::ProtoBuf.IExtensible
  {
    public TSM_MODULE_OPEN() {}

    /// <summary>
    /// Same layout and tag as TSM_MODULE_CLOSE.moduleid. A raw uint, and 0 is omitted on the wire
    /// exactly as there.
    /// </summary>
    private uint _moduleid = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"moduleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint moduleid
    {
      get { return _moduleid; }
      set { _moduleid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MODULE_UPDATE")]
  public partial class TSM_MODULE_UPDATE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries no fields and serializes to an empty payload.
    /// </summary>
    public TSM_MODULE_UPDATE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
