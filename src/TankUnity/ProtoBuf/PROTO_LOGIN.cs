// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_LOGIN
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_LOGIN_GET_SVRLIST")]
  public partial class TCM_LOGIN_GET_SVRLIST : global::ProtoBuf.IExtensible
  {
    public TCM_LOGIN_GET_SVRLIST() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_LOGIN_LOGIN")]
  public partial class TCM_LOGIN_LOGIN : global::ProtoBuf.IExtensible
  {
    public TCM_LOGIN_LOGIN() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_LOGIN_LOGIN_CHK")]
  public partial class TCM_LOGIN_LOGIN_CHK : global::ProtoBuf.IExtensible
  {
    public TCM_LOGIN_LOGIN_CHK() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_LOGIN_VERSION")]
  public partial class TCM_LOGIN_VERSION : global::ProtoBuf.IExtensible
  {
    public TCM_LOGIN_VERSION() {}

    private string _channel = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_LOGIN.TCltParam> _logParam = new global::System.Collections.Generic.List<global::PROTO_LOGIN.TCltParam>();
    [global::ProtoBuf.ProtoMember(2, Name=@"logParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_LOGIN.TCltParam> logParam
    {
      get { return _logParam; }
    }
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

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_LOGINFAIL")]
  public partial class TSM_LOGIN_LOGINFAIL : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_LOGINFAIL() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_LOGINOK")]
  public partial class TSM_LOGIN_LOGINOK : global::ProtoBuf.IExtensible
  {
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

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_SVRLIST")]
  public partial class TSM_LOGIN_SVRLIST : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_SVRLIST() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_UPDATEURL")]
  public partial class TSM_LOGIN_UPDATEURL : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_UPDATEURL() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_VERSION")]
  public partial class TSM_LOGIN_VERSION : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_VERSION() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LOGIN_WGLIST")]
  public partial class TSM_LOGIN_WGLIST : global::ProtoBuf.IExtensible
  {
    public TSM_LOGIN_WGLIST() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
