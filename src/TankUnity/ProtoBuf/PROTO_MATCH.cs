// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_MATCH
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ROOM_MATCH_ENTER")]
  public partial class TCM_ROOM_MATCH_ENTER : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds the instance through this constructor and then assigns only the fields
    /// found in the stream, so anything absent keeps its initializer: 0 for mapid and Mode, and an
    /// empty string for TankID.
    /// </summary>
    public TCM_ROOM_MATCH_ENTER() {}

    private uint _mapid = default(uint);
    /// <summary>
    /// Tag 1 travels as a varint with key byte 0x08, so mapid = 5 is sent as 08 05. A value equal
    /// to the DefaultValue is not written at all, so the receiver cannot tell an explicit 0 from a
    /// missing field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mapid
    {
      get { return _mapid; }
      set { _mapid = value; }
    }
    private uint _Mode = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Mode
    {
      get { return _Mode; }
      set { _Mode = value; }
    }
    private string _TankID = "";
    /// <summary>
    /// Tag 3 is length-prefixed UTF-8 with key byte 0x1A, so "ab" becomes 1A 02 61 62; an empty
    /// string matches the default and is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TankID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TankID
    {
      get { return _TankID; }
      set { _TankID = value; }
    }
    /// <summary>
    /// Holds fields from the stream that match no declared member, so protobuf-net can write them
    /// out again when this object is serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This explicit interface implementation is reachable only through an IExtensible reference.
    /// The helper creates the store on first use when createIfMissing is true, and otherwise it may
    /// return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_MATCH_ENTER")]
  public partial class TSM_ROOM_MATCH_ENTER : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_MATCH_ENTER() {}

    private uint _waittime = default(uint);
    /// <summary>
    /// A waittime of 300 needs two varint bytes after the key, so it is sent as 08 AC 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"waittime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint waittime
    {
      get { return _waittime; }
      set { _waittime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_MATCH_START")]
  public partial class TSM_ROOM_MATCH_START : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_MATCH_START() {}

    /// <summary>
    /// A reply that lacks tag 1 leaves address as the empty string, not null.
    /// </summary>
    private string _address = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string address
    {
      get { return _address; }
      set { _address = value; }
    }
    private uint _port = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint port
    {
      get { return _port; }
      set { _port = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_MODE_OPEN_CONFIG")]
  public partial class TSM_ROOM_MODE_OPEN_CONFIG : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No members are declared, so every field that arrives for this message goes into the
    /// extension store, and an instance built locally serializes to zero bytes.
    /// </summary>
    public TSM_ROOM_MODE_OPEN_CONFIG() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
