// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_SHARE
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TGateway")]
  public partial class TGateway : global::ProtoBuf.IExtensible
  {
    public TGateway() {}

    /// <summary>
    /// ip starts as an empty string rather than null. An empty ip matches the DefaultValue and is
    /// not written, so a decoded gateway without tag 1 reads back as empty.
    /// </summary>
    private string _ip = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ip
    {
      get { return _ip; }
      set { _ip = value; }
    }
    private uint _port = default(uint);
    /// <summary>
    /// port is a uint sent as a varint. A port of 8080 is written as the key 0x10 followed by the
    /// two value bytes 0x90 0x3F.
    /// </summary>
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TRoomSvrGroup")]
  public partial class TRoomSvrGroup : global::ProtoBuf.IExtensible
  {
    public TRoomSvrGroup() {}

    /// <summary>
    /// Each server is a length-delimited message under tag 1, and its gateways are nested one level
    /// deeper. Decoding appends to this list, so reusing a group instance accumulates servers.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_SHARE.TRoomSvrInfo> _roomsvrs = new global::System.Collections.Generic.List<global::PROTO_SHARE.TRoomSvrInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"roomsvrs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_SHARE.TRoomSvrInfo> roomsvrs
    {
      get { return _roomsvrs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The values start at 1 and there is no zero member, so default(ERoomSvrStatus) is not one of
  /// the named values. TRoomSvrInfo.estatus is initialized to Maintain, so a decoded entry whose
  /// sender omitted tag 1 reads as Maintain rather than as the unnamed zero.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ERoomSvrStatus")]
  public enum ERoomSvrStatus
  {
    [global::ProtoBuf.ProtoEnum(Name=@"ERoomSvrStatus_Maintain")]
    ERoomSvrStatus_Maintain = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"ERoomSvrStatus_Good")]
    ERoomSvrStatus_Good = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"ERoomSvrStatus_Middle")]
    ERoomSvrStatus_Middle = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"ERoomSvrStatus_Goodex")]
    ERoomSvrStatus_Goodex = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"ERoomSvrStatus_Full")]
    ERoomSvrStatus_Full = 5
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TRoomSvrInfo")]
  public partial class TRoomSvrInfo : global::ProtoBuf.IExtensible
  {
    public TRoomSvrInfo() {}

    private global::PROTO_SHARE.ERoomSvrStatus _estatus = global::PROTO_SHARE.ERoomSvrStatus.ERoomSvrStatus_Maintain;
    /// <summary>
    /// The enum goes on the wire as its number in a varint, for example Full as key 0x08 followed
    /// by 0x05.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"estatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::PROTO_SHARE.ERoomSvrStatus estatus
    {
      get { return _estatus; }
      set { _estatus = value; }
    }
    /// <summary>
    /// This holds the gateways of one server. A server entry with no gateways leaves the list
    /// empty, not null, and decoding into a reused instance appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_SHARE.TGateway> _gateways = new global::System.Collections.Generic.List<global::PROTO_SHARE.TGateway>();
    [global::ProtoBuf.ProtoMember(2, Name=@"gateways", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_SHARE.TGateway> gateways
    {
      get { return _gateways; }
    }
    private int _id = default(int);
    /// <summary>
    /// id is tag 3 and name is tag 4. Each is skipped when it equals its default, so a server with
    /// id 0 cannot be told apart from one that sent no id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
