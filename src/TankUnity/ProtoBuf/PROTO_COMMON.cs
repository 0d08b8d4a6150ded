// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_COMMON
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_COMMON_CANCEL")]
  public partial class TSM_COMMON_CANCEL : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ID at field 1 is the only field. An ID of 0 is not written, so that message arrives as an
    /// empty body and decodes back to ID 0.
    /// </summary>
    public TSM_COMMON_CANCEL() {}

    private uint _ID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_COMMON_COUNTDOWN")]
  public partial class TSM_COMMON_COUNTDOWN : global::ProtoBuf.IExtensible
  {
    public TSM_COMMON_COUNTDOWN() {}

    /// <summary>
    /// ID sits at field 1 with the same type in CANCEL, COUNTDOWN, TIME_PAUSE and TIMING. Bytes
    /// from one of them decode into another's ID, and any extra fields go into the extension store.
    /// </summary>
    private uint _ID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private string _Msg = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Msg
    {
      get { return _Msg; }
      set { _Msg = value; }
    }
    /// <summary>
    /// TimeCount (field 3) and TimeTotal (field 4) are independent unsigned varints. Nothing here
    /// keeps TimeCount within TimeTotal, and either one at 0 is left off the wire.
    /// </summary>
    private uint _TimeCount = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TimeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint TimeCount
    {
      get { return _TimeCount; }
      set { _TimeCount = value; }
    }
    private uint _TimeTotal = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TimeTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint TimeTotal
    {
      get { return _TimeTotal; }
      set { _TimeTotal = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_COMMON_MESSAGE")]
  public partial class TSM_COMMON_MESSAGE : global::ProtoBuf.IExtensible
  {
    public TSM_COMMON_MESSAGE() {}

    /// <summary>
    /// Msg is field 1 and MsgType is field 2. An empty Msg with MsgType 0 yields a zero-byte
    /// message.
    /// </summary>
    private string _Msg = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Msg
    {
      get { return _Msg; }
      set { _Msg = value; }
    }
    private uint _MsgType = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MsgType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint MsgType
    {
      get { return _MsgType; }
      set { _MsgType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_COMMON_MESSAGE_GOLD")]
  public partial class TSM_COMMON_MESSAGE_GOLD : global::ProtoBuf.IExtensible
  {
    public TSM_COMMON_MESSAGE_GOLD() {}

    private string _Msg = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Msg
    {
      get { return _Msg; }
      set { _Msg = value; }
    }
    /// <summary>
    /// Type (field 2) and Cmd (field 3) are unsigned varints, each omitted when 0. Msg stays at
    /// field 1, matching TSM_COMMON_MESSAGE, so that message's Msg field decodes here too.
    /// </summary>
    private uint _Type = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private uint _Cmd = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Cmd
    {
      get { return _Cmd; }
      set { _Cmd = value; }
    }
    /// <summary>
    /// Data starts as null, and its DefaultValue is null, so an unset Data is left off the wire and
    /// readers must check for null before touching Length. The getter returns the stored array
    /// itself, so changes to its contents show through this object.
    /// </summary>
    private byte[] _Data = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] Data
    {
      get { return _Data; }
      set { _Data = value; }
    }

    /// <summary>
    /// Unknown fields from the sender are kept here, which matters most for this type because Data
    /// may be followed by fields this contract doesn't declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_COMMON_TIME_PAUSE")]
  public partial class TSM_COMMON_TIME_PAUSE : global::ProtoBuf.IExtensible
  {
    public TSM_COMMON_TIME_PAUSE() {}

    /// <summary>
    /// ID at field 1 is the only field. With ID 0 the body is empty.
    /// </summary>
    private uint _ID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_COMMON_TIMING")]
  public partial class TSM_COMMON_TIMING : global::ProtoBuf.IExtensible
  {
    public TSM_COMMON_TIMING() {}

    /// <summary>
    /// The first three fields match TSM_COMMON_COUNTDOWN in tag and type (ID 1, Msg 2, TimeCount
    /// 3), but there is no TimeTotal. A COUNTDOWN body decodes into this type, with field 4 kept in
    /// the extension store.
    /// </summary>
    private uint _ID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private string _Msg = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Msg
    {
      get { return _Msg; }
      set { _Msg = value; }
    }
    private uint _TimeCount = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TimeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint TimeCount
    {
      get { return _TimeCount; }
      set { _TimeCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
