// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_GOLD
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_GOLD_UPDATE")]
  public partial class TSM_GOLD_UPDATE : global::ProtoBuf.IExtensible
  {
    public TSM_GOLD_UPDATE() {}

    /// <summary>
    /// Must equal the DefaultValue below: a Gold of 0 is never written, and an absent field leaves
    /// this initializer in place.
    /// </summary>
    private uint _Gold = default(uint);
    /// <summary>
    /// Only tag 1 reaches the wire. TwosComplement writes the uint as a plain varint, so Gold 300
    /// goes out as 0x08 0xAC 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Gold
    {
      get { return _Gold; }
      set { _Gold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
