// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ROOM_LOGIN
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ROOM_LOGIN")]
  public partial class TCM_ROOM_LOGIN : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries no fields, so unlike TCM_ROOM_LOGIN2 an instance encodes to an empty body.
    /// </summary>
    public TCM_ROOM_LOGIN() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ROOM_LOGIN2")]
  public partial class TCM_ROOM_LOGIN2 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Bundles a list of name/value TCltParam pairs with a token string under tags 1 and 2.
    /// </summary>
    public TCM_ROOM_LOGIN2() {}

    /// <summary>
    /// This is a repeated message, not a map. Duplicate names are kept, each in its own entry and
    /// in list order, so any lookup by name must decide which entry wins.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ROOM_LOGIN.TCltParam> _logParam = new global::System.Collections.Generic.List<global::PROTO_ROOM_LOGIN.TCltParam>();
    [global::ProtoBuf.ProtoMember(1, Name=@"logParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ROOM_LOGIN.TCltParam> logParam
    {
      get { return _logParam; }
    }
    /// <summary>
    /// An empty token equals the DefaultValue and is omitted, so the receiver sees exactly what it
    /// would see if no token had been set.
    /// </summary>
    private string _tokenid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tokenid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tokenid
    {
      get { return _tokenid; }
      set { _tokenid = value; }
    }
    /// <summary>
    /// Unclaimed fields from a decoded login request are stored here; for a freshly built request
    /// it stays null unless asked for with createIfMissing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltParam")]
  public partial class TCltParam : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A single name/value pair of strings with no validation of either part.
    /// </summary>
    public TCltParam() {}

    /// <summary>
    /// Both strings default to "", so a pair with an empty value is sent as the name alone and
    /// decodes back with value set to "".
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _value = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string value
    {
      get { return _value; }
      // Inside this setter, value is the implicit setter parameter, which shadows the property of
      // the same name, so the backing field receives the assigned string.
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_LOGIN2OK")]
  public partial class TSM_ROOM_LOGIN2OK : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries a single string back to the client.
    /// </summary>
    public TSM_ROOM_LOGIN2OK() {}

    /// <summary>
    /// An absent field and an empty key both read as "", so code reading this cannot tell them
    /// apart.
    /// </summary>
    private string _loginuserkey = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loginuserkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string loginuserkey
    {
      get { return _loginuserkey; }
      set { _loginuserkey = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_LOGINFAIL")]
  public partial class TSM_ROOM_LOGINFAIL : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds only an error string.
    /// </summary>
    public TSM_ROOM_LOGINFAIL() {}

    /// <summary>
    /// A failure sent without a message leaves errmsg as "", not null.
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_READY")]
  public partial class TSM_ROOM_READY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has no fields, so receiving it conveys nothing beyond its type.
    /// </summary>
    public TSM_ROOM_READY() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_SERVERID")]
  public partial class TSM_ROOM_SERVERID : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_SERVERID() {}

    /// <summary>
    /// Kept as an opaque string; no parsing or comparison happens in this class.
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_WAIT")]
  public partial class TSM_ROOM_WAIT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two unsigned counters, each 0 when absent.
    /// </summary>
    public TSM_ROOM_WAIT() {}

    /// <summary>
    /// A waitnum of 0 equals the DefaultValue, so it is never written and decodes as 0 when
    /// missing.
    /// </summary>
    private uint _waitnum = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"waitnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint waitnum
    {
      get { return _waitnum; }
      set { _waitnum = value; }
    }
    /// <summary>
    /// waittime is unsigned, so uint arithmetic that subtracts from it wraps around to a large
    /// number instead of going negative.
    /// </summary>
    private uint _waittime = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"waittime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

}
