// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_FUELSHOP
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FUELSHOP_COUNTDOWN")]
  public partial class TSM_FUELSHOP_COUNTDOWN : global::ProtoBuf.IExtensible
  {
    public TSM_FUELSHOP_COUNTDOWN() {}

    private int _remain = default(int);
    /// <summary>
    /// Tag 1 identifies this field on the wire, not its name. TwosComplement writes the int as a
    /// plain varint, so 300 takes two bytes but any negative value such as -1 takes ten. A value
    /// equal to the declared default 0 is omitted, and the reader then keeps the 0 from the
    /// initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"remain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int remain
    {
      get { return _remain; }
      set { _remain = value; }
    }
    private int _period = default(int);
    /// <summary>
    /// Tag 2 must stay distinct from tag 1 and the same on both ends. Renumbering it would make a
    /// peer built from the other contract read period into a different field, or skip it as
    /// unknown.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"period", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int period
    {
      get { return _period; }
      set { _period = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tags this contract does not declare are kept in extensionObject rather than dropped.
    /// protobuf-net creates that object lazily when asked with createIfMissing true, so
    /// re-serializing this instance writes those unknown fields back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FUELSHOP_INFO")]
  public partial class TSM_FUELSHOP_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds the message through this parameterless constructor and then assigns only
    /// the fields present in the stream. Any tag that is absent leaves its field at the zero from
    /// the initializer.
    /// </summary>
    public TSM_FUELSHOP_INFO() {}

    private uint _point = default(uint);
    /// <summary>
    /// The six uint fields of this message use tags 1 to 6 and are varint-encoded. A value above
    /// int.MaxValue, such as 3000000000, still round-trips because the varint carries all 32 bits,
    /// in five bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point
    {
      get { return _point; }
      set { _point = value; }
    }
    private uint _price = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint price
    {
      get { return _price; }
      set { _price = value; }
    }
    private uint _remain = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint remain
    {
      get { return _remain; }
      set { _remain = value; }
    }
    private uint _total = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total
    {
      get { return _total; }
      set { _total = value; }
    }
    private uint _usercount = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"usercount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usercount
    {
      get { return _usercount; }
      set { _usercount = value; }
    }
    /// <summary>
    /// vipcount shares the zero-is-omitted rule with the other fields. A server message with only
    /// usercount set is therefore indistinguishable, after reading, from one that sent vipcount
    /// explicitly as 0.
    /// </summary>
    private uint _vipcount = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vipcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vipcount
    {
      get { return _vipcount; }
      set { _vipcount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
