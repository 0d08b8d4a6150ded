// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ARMYGROUP
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARMYGROUP_APPLY")]
  public partial class TCM_ARMYGROUP_APPLY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no members, so serializing a fresh instance writes zero bytes; protobuf-net uses
    /// this public parameterless constructor to create the instance before it reads the incoming
    /// fields.
    /// </summary>
    public TCM_ARMYGROUP_APPLY() {}

    /// <summary>
    /// Starts null and is created only when protobuf-net asks for it with createIfMissing true,
    /// which happens when it reads a field number this class has no member for; those raw fields
    /// are kept here and written out again if the same instance is serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference;
    /// the field is passed by ref so Extensible.GetExtensionObject can store a newly created
    /// extension on first use and return that same object on later calls.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARMYGROUP_CHAT")]
  public partial class TCM_ARMYGROUP_CHAT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// With no typed members, every field in an incoming message of this type lands in the
    /// extension object, so no value from it is available through a property here.
    /// </summary>
    public TCM_ARMYGROUP_CHAT() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARMYGROUP_CREATE")]
  public partial class TCM_ARMYGROUP_CREATE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Protobuf bytes never name the message type, and an empty instance has no bytes at all, so
    /// the receiver has to pass this type to the deserializer itself.
    /// </summary>
    public TCM_ARMYGROUP_CREATE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARMYGROUP_DECLARATION")]
  public partial class TCM_ARMYGROUP_DECLARATION : global::ProtoBuf.IExtensible
  {
    public TCM_ARMYGROUP_DECLARATION() {}

    /// <summary>
    /// Each instance keeps its own extension object; two instances read from the same bytes each
    /// hold their own stored unknown data.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// When createIfMissing is false and no unknown field has been read, this returns null, which
    /// protobuf-net takes as nothing extra to write.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARMYGROUP_EXPEL")]
  public partial class TCM_ARMYGROUP_EXPEL : global::ProtoBuf.IExtensible
  {
    public TCM_ARMYGROUP_EXPEL() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARMYGROUP_INVITE")]
  public partial class TCM_ARMYGROUP_INVITE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Deserializing into this type accepts any well-formed protobuf payload without error, because
    /// no field can clash with a declared member; unexpected data only shows up as extension
    /// content.
    /// </summary>
    public TCM_ARMYGROUP_INVITE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARMYGROUP_INVITE_CONFIRM_AGREE")]
  public partial class TCM_ARMYGROUP_INVITE_CONFIRM_AGREE : global::ProtoBuf.IExtensible
  {
    public TCM_ARMYGROUP_INVITE_CONFIRM_AGREE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARMYGROUP_NOTICE")]
  public partial class TCM_ARMYGROUP_NOTICE : global::ProtoBuf.IExtensible
  {
    public TCM_ARMYGROUP_NOTICE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARMYGROUP_ONLIE_NAME")]
  public partial class TCM_ARMYGROUP_ONLIE_NAME : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The contract Name is kept exactly as spelled in ProtoContract; it matters for schema export,
    /// while the wire format itself carries only field numbers, never names.
    /// </summary>
    public TCM_ARMYGROUP_ONLIE_NAME() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARMYGROUP_REVIEW")]
  public partial class TCM_ARMYGROUP_REVIEW : global::ProtoBuf.IExtensible
  {
    public TCM_ARMYGROUP_REVIEW() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARMYGROUP_UPORDOWN")]
  public partial class TCM_ARMYGROUP_UPORDOWN : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same shape as the other messages in this namespace: a parameterless constructor for
    /// protobuf-net plus the extension store, with no fields to set before sending.
    /// </summary>
    public TCM_ARMYGROUP_UPORDOWN() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARMYGROUP_CHANNEL")]
  public partial class TSM_ARMYGROUP_CHANNEL : global::ProtoBuf.IExtensible
  {
    public TSM_ARMYGROUP_CHANNEL() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARMYGROUP_CHAT")]
  public partial class TSM_ARMYGROUP_CHAT : global::ProtoBuf.IExtensible
  {
    public TSM_ARMYGROUP_CHAT() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARMYGROUP_INIT")]
  public partial class TSM_ARMYGROUP_INIT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An empty message still round-trips its unknown fields: reading a payload and serializing the
    /// same instance back writes those fields again from the extension object.
    /// </summary>
    public TSM_ARMYGROUP_INIT() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARMYGROUP_INVITE_CONFIRM")]
  public partial class TSM_ARMYGROUP_INVITE_CONFIRM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A member added here must use a field number both peers agree on; otherwise the peer files it
    /// under extension data instead of a typed property.
    /// </summary>
    public TSM_ARMYGROUP_INVITE_CONFIRM() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
