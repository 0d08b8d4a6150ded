// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_LOGIN
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_LOGIN_GET_SVRLIST")]
  public partial class TCM_LOGIN_GET_SVRLIST : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this constructor, so version starts as the empty
    /// string and stays that way if tag 1 is missing.
    /// </summary>
    public TCM_LOGIN_GET_SVRLIST() {}

    /// <summary>
    /// An empty version is not sent, and on decode a missing one reads back as empty, never null.
    /// </summary>
    private string _version = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_LOGIN_LOGIN")]
  public partial class TCM_LOGIN_LOGIN : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no members, so an instance serializes to zero bytes. Its content alone cannot be
    /// told apart from TCM_LOGIN_LOGIN_CHK or any other field-less message.
    /// </summary>
    public TCM_LOGIN_LOGIN() {}

    /// <summary>
    /// The extension store is the only state here, so unknown tags received into this type are
    /// still kept and written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_LOGIN_LOGIN_CHK")]
  public partial class TCM_LOGIN_LOGIN_CHK : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has the same empty layout as TCM_LOGIN_LOGIN, and both produce identical empty payloads.
    /// </summary>
    public TCM_LOGIN_LOGIN_CHK() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_LOGIN_VERSION")]
  public partial class TCM_LOGIN_VERSION : global::ProtoBuf.IExtensible
  {
    public TCM_LOGIN_VERSION() {}

    /// <summary>
    /// channel, logParam and version hold tags 1, 2 and 3. Each key comes from its tag, so
    /// reordering the properties in the class leaves the bytes unchanged.
    /// </summary>
    private string _channel = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    /// <summary>
    /// Readonly and getter-only, so callers add TCltParam entries to the existing list instead of
    /// assigning a new one. An empty list sends nothing, and each entry is its own length-prefixed
    /// element under key 0x12.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_LOGIN.TCltParam> _logParam = new global::System.Collections.Generic.List<global::PROTO_LOGIN.TCltParam>();
    [global::ProtoBuf.ProtoMember(2, Name=@"logParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_LOGIN.TCltParam> logParam
    {
      get { return _logParam; }
    }
    /// <summary>
    /// version is keyed 0x1A (field 3, length-delimited), so version "1" is encoded as 0x1A 0x01
    /// 0x31.
    /// </summary>
    private string _version = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltParam")]
  public partial class TCltParam : global::ProtoBuf.IExtensible
  {
    public TCltParam() {}

    /// <summary>
    /// A name/value pair of strings. Nothing here enforces unique names, so a list may hold the
    /// same name twice, and both entries survive decoding in order.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Inside this setter the identifier value means the implicit setter parameter, not the
    /// property. The assignment therefore stores the incoming string rather than reading the
    /// property itself.
    /// </summary>
    private string _value = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string value
    {
      get { return _value; }
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_CHANNEL_PARAM")]
  public partial class TSM_LOGIN_CHANNEL_PARAM : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_CHANNEL_PARAM() {}

    /// <summary>
    /// Filled during decoding by appending to this readonly list, so param is never null. An empty
    /// list and a missing field decode the same.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_LOGIN.TCltParam> _param = new global::System.Collections.Generic.List<global::PROTO_LOGIN.TCltParam>();
    [global::ProtoBuf.ProtoMember(1, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_LOGIN.TCltParam> param
    {
      get { return _param; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_LOGINFAIL")]
  public partial class TSM_LOGIN_LOGINFAIL : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_LOGINFAIL() {}

    /// <summary>
    /// An empty errmsg is not written, so a decoded instance can carry an empty string. Readers get
    /// empty, never null.
    /// </summary>
    private string _errmsg = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"errmsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string errmsg
    {
      get { return _errmsg; }
      set { _errmsg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_LOGINOK")]
  public partial class TSM_LOGIN_LOGINOK : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Like TSM_LOGIN_READY, it declares no fields and serializes to zero bytes.
    /// </summary>
    public TSM_LOGIN_LOGINOK() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_READY")]
  public partial class TSM_LOGIN_READY : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_READY() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_SHAREGAME")]
  public partial class TSM_LOGIN_SHAREGAME : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_SHAREGAME() {}

    /// <summary>
    /// Encoded like any optional string at tag 1 (key 0x0A). An empty reportid is omitted and
    /// decodes back as empty.
    /// </summary>
    private string _reportid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reportid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string reportid
    {
      get { return _reportid; }
      set { _reportid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_SVRLIST")]
  public partial class TSM_LOGIN_SVRLIST : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_SVRLIST() {}

    /// <summary>
    /// Elements are PROTO_SHARE.TRoomSvrGroup from another namespace, so changes to that contract's
    /// tags alter this message's bytes too. The list is appended to on decode and is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_SHARE.TRoomSvrGroup> _roomsvrgroups = new global::System.Collections.Generic.List<global::PROTO_SHARE.TRoomSvrGroup>();
    [global::ProtoBuf.ProtoMember(1, Name=@"roomsvrgroups", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_SHARE.TRoomSvrGroup> roomsvrgroups
    {
      get { return _roomsvrgroups; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_UPDATEURL")]
  public partial class TSM_LOGIN_UPDATEURL : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_UPDATEURL() {}

    /// <summary>
    /// url arrives as plain text and the type does no parsing or checking of it. An empty url and a
    /// missing one look the same after decoding.
    /// </summary>
    private string _url = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string url
    {
      get { return _url; }
      set { _url = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_VERSION")]
  public partial class TSM_LOGIN_VERSION : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_VERSION() {}

    /// <summary>
    /// result is a uint with default 0, so a result of 0 is never sent and reads back as 0 when
    /// absent. Its decoded value cannot show whether the sender wrote it.
    /// </summary>
    private uint _result = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// tip and url are strings at tags 2 and 3. Either may be empty after decoding, independently
    /// of result.
    /// </summary>
    private string _tip = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tip
    {
      get { return _tip; }
      set { _tip = value; }
    }
    private string _url = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string url
    {
      get { return _url; }
      set { _url = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_WGLIST")]
  public partial class TSM_LOGIN_WGLIST : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_WGLIST() {}

    /// <summary>
    /// A repeated string field, with each entry written separately under key 0x0A. For example,
    /// entries "a" and "b" become 0x0A 0x01 0x61 0x0A 0x01 0x62.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _wglist = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"wglist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> wglist
    {
      get { return _wglist; }
    }
    /// <summary>
    /// Unknown tags decoded into this message are stored here and written back if the instance is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
