// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_VIP
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_VIP_DATA")]
  public partial class TSM_VIP_DATA : global::ProtoBuf.IExtensible
  {
    public TSM_VIP_DATA() {}

    /// <summary>
    /// The class declares no fields, so everything received in this message is kept only in this
    /// extension store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_VIP_INFO")]
  public partial class TSM_VIP_INFO : global::ProtoBuf.IExtensible
  {
    public TSM_VIP_INFO() {}

    /// <summary>
    /// viplv and lefttime follow the same rule: a value of 0 is not written, and a missing field
    /// reads as 0.
    /// </summary>
    private uint _viplv = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"viplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint viplv
    {
      get { return _viplv; }
      set { _viplv = value; }
    }
    private uint _lefttime = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lefttime
    {
      get { return _lefttime; }
      set { _lefttime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
