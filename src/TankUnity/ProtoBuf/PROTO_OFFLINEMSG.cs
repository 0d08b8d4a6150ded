// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_OFFLINEMSG
{
  /// <summary>
  /// MSG_OFFICAL is 0, which is also TOfflineMsg's default msgtype. A message without that field
  /// therefore decodes as MSG_OFFICAL.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EOfflineMsgType")]
  public enum EOfflineMsgType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"MSG_OFFICAL")]
    MSG_OFFICAL = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"EOfflineLAN")]
    EOfflineLAN = 1
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_GETITEM")]
  public partial class TCM_GETITEM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Together with the other TCM_ types below, this carries a msgid string of the same type as
    /// TOfflineMsg.id.
    /// </summary>
    public TCM_GETITEM() {}

    /// <summary>
    /// Starts as "" rather than null, so a freshly built or decoded request never yields null
    /// unless a caller assigns it. A value of "" matches DefaultValue and is left off the wire.
    /// </summary>
    private string _msgid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msgid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msgid
    {
      get { return _msgid; }
      set { _msgid = value; }
    }
    /// <summary>
    /// Tag 2, varint, same type and name as TItemInfo.position. A 0 is omitted when serializing.
    /// </summary>
    private uint _position = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint position
    {
      get { return _position; }
      set { _position = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_NEXTPAGE")]
  public partial class TCM_NEXTPAGE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries only msgid under tag 1, with the same "" default and omission rule as TCM_GETITEM.
    /// </summary>
    public TCM_NEXTPAGE() {}

    private string _msgid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msgid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msgid
    {
      get { return _msgid; }
      set { _msgid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_REMOVE")]
  public partial class TCM_REMOVE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Unlike TSM_REMOVE, which carries a uint count, this one carries only a string msgid.
    /// </summary>
    public TCM_REMOVE() {}

    private string _msgid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msgid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msgid
    {
      get { return _msgid; }
      set { _msgid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_SETOPEN")]
  public partial class TCM_SETOPEN : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One-field request keyed by msgid. An empty msgid is not written, so the receiver sees the
    /// field as absent.
    /// </summary>
    public TCM_SETOPEN() {}

    private string _msgid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msgid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msgid
    {
      get { return _msgid; }
      set { _msgid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TItemInfo")]
  public partial class TItemInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Element type of TOfflineMsg.items. Each entry is encoded as its own length-delimited
    /// sub-message.
    /// </summary>
    public TItemInfo() {}

    /// <summary>
    /// Tag 1, varint. The fields count, id and position take tags 1, 2 and 3 in declaration order,
    /// and any 0 is omitted on the wire.
    /// </summary>
    private uint _count = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// Numeric uint, unlike TOfflineMsg.id which is a string.
    /// </summary>
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Tag 3, same type and name as TCM_GETITEM.position.
    /// </summary>
    private uint _position = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint position
    {
      get { return _position; }
      set { _position = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TOfflineMsg")]
  public partial class TOfflineMsg : global::ProtoBuf.IExtensible
  {
    public TOfflineMsg() {}

    /// <summary>
    /// The string fields content, id and title default to "" rather than null, and "" is never
    /// written.
    /// </summary>
    private string _content = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// Same string type as the msgid carried by the TCM_ requests and by TSM_REMOVEITEM.
    /// </summary>
    private string _id = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// A false value matches DefaultValue and is omitted, so "not open" and "field absent" decode
    /// alike.
    /// </summary>
    private bool _isopen = false;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isopen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool isopen
    {
      get { return _isopen; }
      set { _isopen = value; }
    }
    /// <summary>
    /// Readonly, with only a getter. protobuf-net fills repeated fields by adding to the existing
    /// list, so a message with no items still yields an empty list, never null. Deserializing into
    /// an object that already holds entries appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_OFFLINEMSG.TItemInfo> _items = new global::System.Collections.Generic.List<global::PROTO_OFFLINEMSG.TItemInfo>();
    /// <summary>
    /// No IsRequired or DefaultValue because it is a repeated field. Each TItemInfo is written as a
    /// separate tag-4 entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_OFFLINEMSG.TItemInfo> items
    {
      get { return _items; }
    }
    /// <summary>
    /// Initialized to MSG_OFFICAL so it agrees with the DefaultValue below. That value is therefore
    /// never written on the wire.
    /// </summary>
    private global::PROTO_OFFLINEMSG.EOfflineMsgType _msgtype = global::PROTO_OFFLINEMSG.EOfflineMsgType.MSG_OFFICAL;
    /// <summary>
    /// Enum values travel as varints under tag 5, using the numbers declared in EOfflineMsgType.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"msgtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::PROTO_OFFLINEMSG.EOfflineMsgType.MSG_OFFICAL)]
    public global::PROTO_OFFLINEMSG.EOfflineMsgType msgtype
    {
      get { return _msgtype; }
      set { _msgtype = value; }
    }
    /// <summary>
    /// Plain uint under tag 6, with no conversion in this code. A 0 is omitted and reads back as 0
    /// when absent.
    /// </summary>
    private uint _SendTime = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"SendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SendTime
    {
      get { return _SendTime; }
      set { _SendTime = value; }
    }
    /// <summary>
    /// Tag 7, the last declared field. Its position after SendTime in the class has no effect on
    /// encoding, since tags alone order the fields.
    /// </summary>
    private string _title = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_APPEND")]
  public partial class TSM_APPEND : global::ProtoBuf.IExtensible
  {
    public TSM_APPEND() {}

    /// <summary>
    /// Defaults to null, and a TSM_APPEND whose tag-1 field is missing decodes with msg still null.
    /// Readers must check before using it.
    /// </summary>
    private global::PROTO_OFFLINEMSG.TOfflineMsg _msg = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_OFFLINEMSG.TOfflineMsg msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MSGLIST")]
  public partial class TSM_MSGLIST : global::ProtoBuf.IExtensible
  {
    public TSM_MSGLIST() {}

    /// <summary>
    /// Same readonly-list rule as TOfflineMsg.items. An empty message list decodes to an empty
    /// List, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_OFFLINEMSG.TOfflineMsg> _msgs = new global::System.Collections.Generic.List<global::PROTO_OFFLINEMSG.TOfflineMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"msgs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_OFFLINEMSG.TOfflineMsg> msgs
    {
      get { return _msgs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_REMOVE")]
  public partial class TSM_REMOVE : global::ProtoBuf.IExtensible
  {
    public TSM_REMOVE() {}

    /// <summary>
    /// Varint under tag 1. A 0 is not written, so a zero count and a missing count decode alike.
    /// </summary>
    private uint _count = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_REMOVEITEM")]
  public partial class TSM_REMOVEITEM : global::ProtoBuf.IExtensible
  {
    public TSM_REMOVEITEM() {}

    /// <summary>
    /// Same single-msgid shape as the TCM_ requests, with "" as the omitted default.
    /// </summary>
    private string _msgid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msgid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msgid
    {
      get { return _msgid; }
      set { _msgid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
