// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_TANK_JoinUp
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_JOIN_BuyItem")]
  public partial class TSM_JOIN_BuyItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No ProtoMember is declared, so a new instance serializes to an empty payload; anything read
    /// from the wire is kept only as unknown-field data in extensionObject.
    /// </summary>
    public TSM_JOIN_BuyItem() {}

    /// <summary>
    /// Stays null until protobuf-net stores unrecognized wire fields in it or the getter below is
    /// called with createIfMissing true; it lets such fields survive a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference; with
    /// createIfMissing false and nothing stored, the call returns null instead of allocating.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_JOIN_ConsumptionStatistics")]
  public partial class TSM_JOIN_ConsumptionStatistics : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same field-less shape as TSM_JOIN_BuyItem: every received field lands in extensionObject.
    /// </summary>
    public TSM_JOIN_ConsumptionStatistics() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_JOIN_GiveStatistics")]
  public partial class TSM_JOIN_GiveStatistics : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Also field-less; its contents on the wire exist only as extension data.
    /// </summary>
    public TSM_JOIN_GiveStatistics() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_JOIN_RechargeStatistics")]
  public partial class TSM_JOIN_RechargeStatistics : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No declared fields, so a freshly constructed instance serializes to zero bytes.
    /// </summary>
    public TSM_JOIN_RechargeStatistics() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_JOIN_UseItem")]
  public partial class TSM_JOIN_UseItem : global::ProtoBuf.IExtensible
  {
    public TSM_JOIN_UseItem() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
