// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ROWLOGIN
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TRowLoginAward")]
  public partial class TRowLoginAward : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net calls this parameterless constructor before it fills in the tags found in the
    /// stream, so a field that is missing from a message keeps its initializer value.
    /// </summary>
    public TRowLoginAward() {}

    private uint _day = default(uint);
    /// <summary>
    /// Tag 1 is sent as a plain varint. For day = 3 the bytes are the key 0x08 (tag 1 shifted left
    /// by 3, wire type 0) and then 0x03. A day of 0 equals the DefaultValue, so it is left out
    /// entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint day
    {
      get { return _day; }
      set { _day = value; }
    }
    private uint _itemid = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemid
    {
      get { return _itemid; }
      set { _itemid = value; }
    }
    private uint _itemcount = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemcount
    {
      get { return _itemcount; }
      set { _itemcount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tags this contract does not declare are stored in extensionObject, which is created only
    /// when createIfMissing is true. Such fields therefore survive a decode followed by a
    /// re-encode.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROWLOGIN_AWARD")]
  public partial class TSM_ROWLOGIN_AWARD : global::ProtoBuf.IExtensible
  {
    public TSM_ROWLOGIN_AWARD() {}

    /// <summary>
    /// The list is read-only and has no setter, so protobuf-net adds each tag-2 entry to it.
    /// Decoding into an instance that already holds awards appends to them rather than replacing
    /// them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ROWLOGIN.TRowLoginAward> _awards = new global::System.Collections.Generic.List<global::PROTO_ROWLOGIN.TRowLoginAward>();
    [global::ProtoBuf.ProtoMember(2, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ROWLOGIN.TRowLoginAward> awards
    {
      get { return _awards; }
    }
    private uint _day = default(uint);
    /// <summary>
    /// Tag 1 is declared after tag 2 here, but only the numbers identify fields on the wire, so the
    /// order of declaration has no effect on decoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint day
    {
      get { return _day; }
      set { _day = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
