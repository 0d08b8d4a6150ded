// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ARENA
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_VIP_BUY")]
  public partial class TCM_VIP_BUY : global::ProtoBuf.IExtensible
  {
    public TCM_VIP_BUY() {}

    /// <summary>
    /// Zero matches the DefaultValue below, so protobuf-net does not write it, and a missing field
    /// reads back as 0.
    /// </summary>
    private uint _ID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Holds fields this contract does not know, so they survive a read and a rewrite;
    /// GetExtensionObject creates it only when asked to.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
