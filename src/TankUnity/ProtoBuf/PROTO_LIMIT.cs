// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_LIMIT
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CLIENT_LIMIT")]
  public partial class TSM_CLIENT_LIMIT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this constructor, so limits always starts as an empty
    /// list and decoding only appends to it.
    /// </summary>
    public TSM_CLIENT_LIMIT() {}

    /// <summary>
    /// Each TCltLimit travels as a separate length-prefixed element under key 0x0A. Three limits
    /// give three such entries, and the list keeps them in the order they were read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_LIMIT.TCltLimit> _limits = new global::System.Collections.Generic.List<global::PROTO_LIMIT.TCltLimit>();
    [global::ProtoBuf.ProtoMember(1, Name=@"limits", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_LIMIT.TCltLimit> limits
    {
      get { return _limits; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltLimit")]
  public partial class TCltLimit : global::ProtoBuf.IExtensible
  {
    public TCltLimit() {}

    /// <summary>
    /// LimitValue is the only declared field. A limit of 0 therefore encodes to an empty element
    /// (0x0A 0x00) yet still adds one entry to the list.
    /// </summary>
    private uint _LimitValue = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"LimitValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint LimitValue
    {
      get { return _LimitValue; }
      set { _LimitValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
