// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_CUSTOMROOM
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ACCEPT_CHALLENGE")]
  public partial class TCM_ACCEPT_CHALLENGE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates the object through this public parameterless constructor before reading
    /// any field, so it must keep taking no arguments. Because the class is partial, no other
    /// declaration of it may add a second parameterless constructor.
    /// </summary>
    public TCM_ACCEPT_CHALLENGE() {}

    /// <summary>
    /// This stays null until a read meets a field number that this contract does not map. The
    /// unmapped bytes are stored here and written back out on the next serialization, so data the
    /// client does not use survives a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it can only be called through an
    /// IExtensible reference, which is how protobuf-net reaches it. The field is passed by ref so
    /// the helper can store a newly created extension in it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE")]
  public partial class TCM_CHALLENGE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every message class here follows the same pattern: a public no-argument constructor for the
    /// deserializer, a private extension field and an explicit GetExtensionObject.
    /// </summary>
    public TCM_CHALLENGE() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// If createIfMissing is false and nothing has been stored, this returns null instead of
    /// allocating, so a plain write with no unknown data costs nothing.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHANGE_CASHDEPOSIT")]
  public partial class TCM_CHANGE_CASHDEPOSIT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This is required for protobuf-net to build an instance while reading. Adding a required
    /// constructor argument here would make deserialization of this message fail.
    /// </summary>
    public TCM_CHANGE_CASHDEPOSIT() {}

    /// <summary>
    /// This field is owned by this instance alone. It is private and is touched only through the
    /// interface method below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHANGE_MAP")]
  public partial class TCM_CHANGE_MAP : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This is the deserializer's entry point for TCM_CHANGE_MAP. It leaves every member at its
    /// default until the reader assigns values.
    /// </summary>
    public TCM_CHANGE_MAP() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// When the reader meets its first unknown field, it calls this with createIfMissing true.
    /// Later calls get back the same stored object.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHANGE_TANK")]
  public partial class TCM_CHANGE_TANK : global::ProtoBuf.IExtensible
  {
    public TCM_CHANGE_TANK() {}

    /// <summary>
    /// A second read into the same instance appends any further unknown fields to what is already
    /// kept here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHANGE_TEAM")]
  public partial class TCM_CHANGE_TEAM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This is called by protobuf-net, so removing it or making it non-public would break
    /// deserialization of this message.
    /// </summary>
    public TCM_CHANGE_TEAM() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The result is the instance's own stored extension and not a copy, so two calls with
    /// createIfMissing true return the same object.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHAT")]
  public partial class TCM_CHAT : global::ProtoBuf.IExtensible
  {
    public TCM_CHAT() {}

    /// <summary>
    /// This defaults to null on a freshly constructed object, and that is the normal state for a
    /// message built in code before sending.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CREATE_CUSTOMROOM")]
  public partial class TCM_CREATE_CUSTOMROOM : global::ProtoBuf.IExtensible
  {
    public TCM_CREATE_CUSTOMROOM() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This has the same lazy creation as the other messages: nothing is allocated unless the
    /// caller asks with createIfMissing true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_DECLINE_CHALLENGE")]
  public partial class TCM_DECLINE_CHALLENGE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The ProtoContract name above is the message name; the wire format itself carries only field
    /// numbers, not this name.
    /// </summary>
    public TCM_DECLINE_CHALLENGE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_EXPEL_MENBER")]
  public partial class TCM_EXPEL_MENBER : global::ProtoBuf.IExtensible
  {
    public TCM_EXPEL_MENBER() {}

    /// <summary>
    /// Unknown fields kept here are re-emitted on serialization, so this message can be relayed
    /// unchanged even though its class maps none of them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_INVITE_FRIEND")]
  public partial class TCM_INVITE_FRIEND : global::ProtoBuf.IExtensible
  {
    public TCM_INVITE_FRIEND() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit form keeps GetExtensionObject off the class's public surface, so ordinary
    /// callers see only the constructor.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_IN_CUSTOMROOM")]
  public partial class TCM_IN_CUSTOMROOM : global::ProtoBuf.IExtensible
  {
    public TCM_IN_CUSTOMROOM() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This writes a new extension into extensionObject only when createIfMissing is true and the
    /// field was null. Otherwise it hands back whatever is stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE")]
  public partial class TSM_CHALLENGE : global::ProtoBuf.IExtensible
  {
    public TSM_CHALLENGE() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// On an incoming TSM_CHALLENGE, fields the contract does not map end up in the extension
    /// reached through here rather than being dropped.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CUSTOMROOM_INFO")]
  public partial class TSM_CUSTOMROOM_INFO : global::ProtoBuf.IExtensible
  {
    public TSM_CUSTOMROOM_INFO() {}

    /// <summary>
    /// For a received TSM_CUSTOMROOM_INFO, this holds the fields read from the stream that the
    /// class does not map, or null if none were read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CUSTOMROOM_LIST")]
  public partial class TSM_CUSTOMROOM_LIST : global::ProtoBuf.IExtensible
  {
    public TSM_CUSTOMROOM_LIST() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Calling this with createIfMissing false is a cheap check for retained unknown data: a null
    /// result means none was read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MENBER_INFO")]
  public partial class TSM_MENBER_INFO : global::ProtoBuf.IExtensible
  {
    public TSM_MENBER_INFO() {}

    /// <summary>
    /// TSM_MENBER_INFO is spelled as it appears in the contract name, so its extension data is kept
    /// per message of that name.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_SEND_CHAT")]
  public partial class TSM_SEND_CHAT : global::ProtoBuf.IExtensible
  {
    public TSM_SEND_CHAT() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is the last message type in the namespace. It works the same way as the others:
    /// deserialization fills the field through this call, and serialization reads it back.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
