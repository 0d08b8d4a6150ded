// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_NEWVIP
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_VIP_OPERATION")]
  public partial class TCM_VIP_OPERATION : global::ProtoBuf.IExtensible
  {
    public TCM_VIP_OPERATION() {}

    /// <summary>
    /// Raw uint with no enum behind it in this code, so any value is accepted.
    /// </summary>
    private uint _operation = default(uint);
    /// <summary>
    /// Varint under tag 1. A 0 is not written, and a missing field reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint operation
    {
      get { return _operation; }
      set { _operation = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_VIP_INFOE")]
  public partial class TSM_VIP_INFOE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no fields, so it serializes to an empty payload. Anything the sender includes lands
    /// in the extension object.
    /// </summary>
    public TSM_VIP_INFOE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_VIP_PRICEINFO")]
  public partial class TSM_VIP_PRICEINFO : global::ProtoBuf.IExtensible
  {
    public TSM_VIP_PRICEINFO() {}

    /// <summary>
    /// Tag 1, varint. Like the other prices here, a 0 is omitted on the wire and reads back as 0
    /// when absent.
    /// </summary>
    private uint _levelUpPrice = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"levelUpPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint levelUpPrice
    {
      get { return _levelUpPrice; }
      set { _levelUpPrice = value; }
    }
    /// <summary>
    /// The only signed price in this message. Under TwosComplement a negative int is written as a
    /// ten-byte varint. Comparing or adding it to the uint prices needs an explicit cast.
    /// </summary>
    private int _openPrice = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int openPrice
    {
      get { return _openPrice; }
      set { _openPrice = value; }
    }
    /// <summary>
    /// Tag 3. The three price tags 1–3 identify the fields on the wire regardless of declaration
    /// order, so they must not be swapped.
    /// </summary>
    private uint _supplementPrice = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"supplementPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint supplementPrice
    {
      get { return _supplementPrice; }
      set { _supplementPrice = value; }
    }
    /// <summary>
    /// Keeps undeclared fields so they survive a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
