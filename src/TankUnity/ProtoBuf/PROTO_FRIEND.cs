// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_FRIEND
{
  /// <summary>
  /// protobuf-net writes an enum by its numeric value; the ProtoEnum Name only affects schema text.
  /// Renaming the member leaves the wire unchanged, but changing 63 changes what is sent or
  /// matched.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CMD_CHILD_TYPE")]
  public enum CMD_CHILD_TYPE
  {
    [global::ProtoBuf.ProtoEnum(Name=@"TCm_Friend")]
    TCm_Friend = 63
  }

  /// <summary>
  /// The member TCM_FRIEND_DETAIL here is an enum value with number 8, separate from the message
  /// class of the same name. One is a number and the other is a payload type.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"FRIENDS_CLI_SEVRVER")]
  public enum FRIENDS_CLI_SEVRVER
  {
    [global::ProtoBuf.ProtoEnum(Name=@"TCM_FRIEND_DETAIL")]
    TCM_FRIEND_DETAIL = 8
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_FRIEND_APPEND")]
  public partial class TCM_FRIEND_APPEND : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// eType is a uint varint at field 1 and szID a string at field 2. The same pair appears in
    /// TCM_FRIEND_MOVE in the same order, but in the reverse order in TSM_FRIEND_MOVE.
    /// </summary>
    public TCM_FRIEND_APPEND() {}

    private uint _eType = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint eType
    {
      get { return _eType; }
      set { _eType = value; }
    }
    /// <summary>
    /// szID is omitted when empty and read back as "", never null, because the constructor's
    /// initializer runs before reading.
    /// </summary>
    private string _szID = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szID
    {
      get { return _szID; }
      set { _szID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_FRIEND_CHAT")]
  public partial class TCM_FRIEND_CHAT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The client message has szID at field 1 and szText at field 2. TSM_FRIEND_CHAT puts szName at
    /// field 2 and moves szText to field 3, so the two chat messages have different layouts.
    /// </summary>
    public TCM_FRIEND_CHAT() {}

    private string _szID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szID
    {
      get { return _szID; }
      set { _szID = value; }
    }
    /// <summary>
    /// szText is UTF-8 and length-prefixed with a varint. Text of 127 bytes has a one-byte prefix,
    /// and text of 128 bytes needs two (0x80 0x01).
    /// </summary>
    private string _szText = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szText
    {
      get { return _szText; }
      set { _szText = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_FRIEND_DETAIL")]
  public partial class TCM_FRIEND_DETAIL : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The request carries only szID at field 1. The reply, TSM_FRIEND_DETAIL, carries its szID at
    /// field 4.
    /// </summary>
    public TCM_FRIEND_DETAIL() {}

    private string _szID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szID
    {
      get { return _szID; }
      set { _szID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_FRIEND_FIND")]
  public partial class TCM_FRIEND_FIND : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The lookup sends a name rather than an ID. An empty szName writes nothing, so the payload is
    /// then empty.
    /// </summary>
    public TCM_FRIEND_FIND() {}

    private string _szName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szName
    {
      get { return _szName; }
      set { _szName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_FRIEND_MOVE")]
  public partial class TCM_FRIEND_MOVE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// eType is field 1 and szID is field 2 here, while TSM_FRIEND_MOVE uses szID = 1 and eType =
    /// 2. The bytes of one therefore decode wrongly as the other.
    /// </summary>
    public TCM_FRIEND_MOVE() {}

    private uint _eType = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint eType
    {
      get { return _eType; }
      set { _eType = value; }
    }
    private string _szID = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szID
    {
      get { return _szID; }
      set { _szID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_FRIEND_MSG_GET")]
  public partial class TCM_FRIEND_MSG_GET : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TCM_FRIEND_MSG_GET declares no data members and serializes to an empty payload.
    /// </summary>
    public TCM_FRIEND_MSG_GET() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_FRIEND_PRIVATE_CHAT")]
  public partial class TCM_FRIEND_PRIVATE_CHAT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only szID is sent, at field 1 with tag 0x0A. The matching TSM_FRIEND_PRIVATE_CHAT declares
    /// no data members.
    /// </summary>
    public TCM_FRIEND_PRIVATE_CHAT() {}

    private string _szID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szID
    {
      get { return _szID; }
      set { _szID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_FRIEND_QUICK_ADD")]
  public partial class TCM_FRIEND_QUICK_ADD : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TCM_FRIEND_QUICK_ADD has no data members; any fields a peer includes are kept in
    /// extensionObject and nowhere else.
    /// </summary>
    public TCM_FRIEND_QUICK_ADD() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_FRIEND_QUICK_REMOVE")]
  public partial class TCM_FRIEND_QUICK_REMOVE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TCM_FRIEND_QUICK_REMOVE has no data members and writes no bytes of its own.
    /// </summary>
    public TCM_FRIEND_QUICK_REMOVE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_FRIEND_REMOVE")]
  public partial class TCM_FRIEND_REMOVE : global::ProtoBuf.IExtensible
  {
    public TCM_FRIEND_REMOVE() {}

    /// <summary>
    /// szID at field 1 has the same layout as TSM_FRIEND_REMOVE, so both produce identical bytes
    /// for the same ID.
    /// </summary>
    private string _szID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szID
    {
      get { return _szID; }
      set { _szID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_FRIEND_UPDATE")]
  public partial class TCM_FRIEND_UPDATE : global::ProtoBuf.IExtensible
  {
    public TCM_FRIEND_UPDATE() {}

    /// <summary>
    /// eType is the only field. When it is 0 nothing is written, and the payload is empty.
    /// </summary>
    private uint _eType = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint eType
    {
      get { return _eType; }
      set { _eType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltFriendInfo")]
  public partial class TCltFriendInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TCltFriendInfo is nested as field 1 in TSM_FRIEND_APPEND and TSM_FRIEND_INFO and repeated in
    /// TSM_FRIEND_LIST. A change to its numbering or formats alters all three messages.
    /// </summary>
    public TCltFriendInfo() {}

    /// <summary>
    /// bool with DataFormat.Default is a varint 0 or 1. bOnline = true is written as 0x08 0x01, and
    /// false is omitted and read back as false.
    /// </summary>
    private bool _bOnline = false;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool bOnline
    {
      get { return _bOnline; }
      set { _bOnline = value; }
    }
    /// <summary>
    /// bteam at field 2 is written as 0x10 0x01 when true, and not at all when false.
    /// </summary>
    private bool _bteam = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bteam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool bteam
    {
      get { return _bteam; }
      set { _bteam = value; }
    }
    /// <summary>
    /// eFightStatus is a signed int in TwosComplement: a negative status takes ten bytes on the
    /// wire, while 0 to 127 take one.
    /// </summary>
    private int _eFightStatus = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"eFightStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int eFightStatus
    {
      get { return _eFightStatus; }
      set { _eFightStatus = value; }
    }
    /// <summary>
    /// eType is a uint, as it is in TCM_FRIEND_APPEND, TCM_FRIEND_MOVE, TCM_FRIEND_UPDATE and
    /// TSM_FRIEND_MOVE, so values pass between them without conversion.
    /// </summary>
    private uint _eType = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint eType
    {
      get { return _eType; }
      set { _eType = value; }
    }
    /// <summary>
    /// szID at field 5 gets tag (5 &lt;&lt; 3) | 2 = 0x2A.
    /// </summary>
    private string _szID = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"szID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szID
    {
      get { return _szID; }
      set { _szID = value; }
    }
    /// <summary>
    /// szName is UTF-8, so its length prefix counts bytes. A name of three two-byte characters is
    /// written with length 6.
    /// </summary>
    private string _szName = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szName
    {
      get { return _szName; }
      set { _szName = value; }
    }
    /// <summary>
    /// uDevelop, uLevel and uVipLevel are uint varints at fields 7, 8 and 9. Each is omitted when
    /// 0.
    /// </summary>
    private uint _uDevelop = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"uDevelop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uDevelop
    {
      get { return _uDevelop; }
      set { _uDevelop = value; }
    }
    private uint _uLevel = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"uLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uLevel
    {
      get { return _uLevel; }
      set { _uLevel = value; }
    }
    /// <summary>
    /// uVipLevel is unsigned here but signed (int) in TSM_FRIEND_DETAIL. Non-negative values encode
    /// to the same varint bytes under either type.
    /// </summary>
    private uint _uVipLevel = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"uVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uVipLevel
    {
      get { return _uVipLevel; }
      set { _uVipLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"TFRIEND_CMD")]
  public enum TFRIEND_CMD
  {
    [global::ProtoBuf.ProtoEnum(Name=@"GSC_FRIEND_APPEND")]
    GSC_FRIEND_APPEND = 2
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FRIEND_APPEND")]
  public partial class TSM_FRIEND_APPEND : global::ProtoBuf.IExtensible
  {
    public TSM_FRIEND_APPEND() {}

    /// <summary>
    /// The nested friend record is written as field 1 with a length prefix. When it is null nothing
    /// is written, and the reader gets info == null, so readers must check it before dereferencing.
    /// </summary>
    private global::PROTO_FRIEND.TCltFriendInfo _info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_FRIEND.TCltFriendInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// Unknown fields from the peer are stored here during reading and written back if this
    /// instance is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FRIEND_CHAT")]
  public partial class TSM_FRIEND_CHAT : global::ProtoBuf.IExtensible
  {
    public TSM_FRIEND_CHAT() {}

    /// <summary>
    /// The server chat message has szID at field 1, szName at field 2 and szText at field 3. It
    /// shares only szID's position with TCM_FRIEND_CHAT.
    /// </summary>
    private string _szID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szID
    {
      get { return _szID; }
      set { _szID = value; }
    }
    private string _szName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szName
    {
      get { return _szName; }
      set { _szName = value; }
    }
    /// <summary>
    /// szText moves to field 3 here (tag 0x1A), where the client message sends it as field 2 (tag
    /// 0x12).
    /// </summary>
    private string _szText = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szText
    {
      get { return _szText; }
      set { _szText = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FRIEND_DETAIL")]
  public partial class TSM_FRIEND_DETAIL : global::ProtoBuf.IExtensible
  {
    public TSM_FRIEND_DETAIL() {}

    /// <summary>
    /// CorpsName at field 1 is omitted when empty and reads back as "".
    /// </summary>
    private string _CorpsName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CorpsName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string CorpsName
    {
      get { return _CorpsName; }
      set { _CorpsName = value; }
    }
    /// <summary>
    /// creatTime and lastBattleTime are plain uint varints. The message itself fixes no unit or
    /// epoch for them. The largest value is 4294967295, which takes five bytes.
    /// </summary>
    private uint _creatTime = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"creatTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint creatTime
    {
      get { return _creatTime; }
      set { _creatTime = value; }
    }
    private uint _lastBattleTime = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lastBattleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lastBattleTime
    {
      get { return _lastBattleTime; }
      set { _lastBattleTime = value; }
    }
    /// <summary>
    /// szID sits at field 4 in this reply, while the request TCM_FRIEND_DETAIL sends it at field 1.
    /// </summary>
    private string _szID = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szID
    {
      get { return _szID; }
      set { _szID = value; }
    }
    private string _szName = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szName
    {
      get { return _szName; }
      set { _szName = value; }
    }
    /// <summary>
    /// unAtkOdds is an unsigned varint like the counters around it; the message expresses no
    /// scaling for it.
    /// </summary>
    private uint _unAtkOdds = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"unAtkOdds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unAtkOdds
    {
      get { return _unAtkOdds; }
      set { _unAtkOdds = value; }
    }
    /// <summary>
    /// unDevelop and unDevelopExp are independent uint fields 7 and 8. The message does not relate
    /// one to the other.
    /// </summary>
    private uint _unDevelop = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"unDevelop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unDevelop
    {
      get { return _unDevelop; }
      set { _unDevelop = value; }
    }
    private uint _unDevelopExp = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"unDevelopExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unDevelopExp
    {
      get { return _unDevelopExp; }
      set { _unDevelopExp = value; }
    }
    /// <summary>
    /// unDieCount and the other counters from field 9 to 15 have one-byte tags. A count of 1000
    /// costs a tag byte plus two value bytes (0xE8 0x07).
    /// </summary>
    private uint _unDieCount = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"unDieCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unDieCount
    {
      get { return _unDieCount; }
      set { _unDieCount = value; }
    }
    /// <summary>
    /// unExp at field 10 gets tag (10 &lt;&lt; 3) | 0 = 80, which still fits in one byte.
    /// </summary>
    private uint _unExp = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"unExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unExp
    {
      get { return _unExp; }
      set { _unExp = value; }
    }
    private uint _unFightCount = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"unFightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unFightCount
    {
      get { return _unFightCount; }
      set { _unFightCount = value; }
    }
    private uint _unKillCount = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"unKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unKillCount
    {
      get { return _unKillCount; }
      set { _unKillCount = value; }
    }
    /// <summary>
    /// unLevel is a uint at field 13 (tag 0x68). Its name is close to TCltFriendInfo.uLevel, but
    /// the two are separate fields in separate messages.
    /// </summary>
    private uint _unLevel = default(uint);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"unLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unLevel
    {
      get { return _unLevel; }
      set { _unLevel = value; }
    }
    private uint _unLostCount = default(uint);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"unLostCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unLostCount
    {
      get { return _unLostCount; }
      set { _unLostCount = value; }
    }
    /// <summary>
    /// unMeanKillCount at field 15 is the last field whose tag fits in one byte: (15 &lt;&lt; 3) =
    /// 120.
    /// </summary>
    private uint _unMeanKillCount = default(uint);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"unMeanKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unMeanKillCount
    {
      get { return _unMeanKillCount; }
      set { _unMeanKillCount = value; }
    }
    /// <summary>
    /// From this field on, tags need two bytes. Field 16 gives (16 &lt;&lt; 3) | 0 = 128, written
    /// as 0x80 0x01, so each non-zero field from 16 to 22 costs one byte more than the fields
    /// before it.
    /// </summary>
    private uint _unMvpCount = default(uint);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"unMvpCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unMvpCount
    {
      get { return _unMvpCount; }
      set { _unMvpCount = value; }
    }
    private uint _unOneDamage = default(uint);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"unOneDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unOneDamage
    {
      get { return _unOneDamage; }
      set { _unOneDamage = value; }
    }
    private uint _unOneKillCount = default(uint);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"unOneKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unOneKillCount
    {
      get { return _unOneKillCount; }
      set { _unOneKillCount = value; }
    }
    /// <summary>
    /// unstandings is lower case after the prefix, unlike its neighbours. Only field number 19
    /// reaches the wire, so the spelling matters to schema output alone.
    /// </summary>
    private uint _unstandings = default(uint);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"unstandings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unstandings
    {
      get { return _unstandings; }
      set { _unstandings = value; }
    }
    /// <summary>
    /// unUpExp at field 20 has tag 160, written as 0xA0 0x01. A value of 300 then adds 0xAC 0x02,
    /// four bytes in all.
    /// </summary>
    private uint _unUpExp = default(uint);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"unUpExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unUpExp
    {
      get { return _unUpExp; }
      set { _unUpExp = value; }
    }
    private uint _unWinningCount = default(uint);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"unWinningCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unWinningCount
    {
      get { return _unWinningCount; }
      set { _unWinningCount = value; }
    }
    /// <summary>
    /// uVipLevel is a signed int at field 22, with tag (22 &lt;&lt; 3) = 176, written as 0xB0 0x01.
    /// A negative value costs ten value bytes plus these two tag bytes.
    /// </summary>
    private int _uVipLevel = default(int);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"uVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uVipLevel
    {
      get { return _uVipLevel; }
      set { _uVipLevel = value; }
    }
    /// <summary>
    /// Detail fields that this class does not declare are kept here when a reply is read, so
    /// re-serializing the instance writes them back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FRIEND_INFO")]
  public partial class TSM_FRIEND_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TSM_FRIEND_INFO has the same layout as TSM_FRIEND_APPEND, a single TCltFriendInfo at field
    /// 1, so the bytes of one parse cleanly as the other. Which message a payload is must be known
    /// from outside it.
    /// </summary>
    public TSM_FRIEND_INFO() {}

    private global::PROTO_FRIEND.TCltFriendInfo _info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_FRIEND.TCltFriendInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FRIEND_LINE_CHG")]
  public partial class TSM_FRIEND_LINE_CHG : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TSM_FRIEND_LINE_CHG declares no data members; reading it leaves every received field in
    /// extensionObject.
    /// </summary>
    public TSM_FRIEND_LINE_CHG() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FRIEND_LIST")]
  public partial class TSM_FRIEND_LIST : global::ProtoBuf.IExtensible
  {
    public TSM_FRIEND_LIST() {}

    /// <summary>
    /// The list is readonly and created here, so friends is never null. protobuf-net adds each
    /// field-1 entry in the order received, and an empty list on the sender side writes nothing and
    /// reads back empty. Deserializing into an instance that already holds friends appends rather
    /// than replaces.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_FRIEND.TCltFriendInfo> _friends = new global::System.Collections.Generic.List<global::PROTO_FRIEND.TCltFriendInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_FRIEND.TCltFriendInfo> friends
    {
      get { return _friends; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FRIEND_MOVE")]
  public partial class TSM_FRIEND_MOVE : global::ProtoBuf.IExtensible
  {
    public TSM_FRIEND_MOVE() {}

    /// <summary>
    /// szID is field 1 and eType is field 2, the reverse of TCM_FRIEND_MOVE. Each message must be
    /// read with its own class.
    /// </summary>
    private string _szID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szID
    {
      get { return _szID; }
      set { _szID = value; }
    }
    private uint _eType = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint eType
    {
      get { return _eType; }
      set { _eType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FRIEND_OFFLINE_MSG")]
  public partial class TSM_FRIEND_OFFLINE_MSG : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TSM_FRIEND_OFFLINE_MSG has no data members, so any payload the peer sends is held only in
    /// extensionObject.
    /// </summary>
    public TSM_FRIEND_OFFLINE_MSG() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FRIEND_PRIVATE_CHAT")]
  public partial class TSM_FRIEND_PRIVATE_CHAT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TSM_FRIEND_PRIVATE_CHAT declares no data members, unlike its request, which carries szID.
    /// </summary>
    public TSM_FRIEND_PRIVATE_CHAT() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FRIEND_QUICK_ADD")]
  public partial class TSM_FRIEND_QUICK_ADD : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TSM_FRIEND_QUICK_ADD has no data members and serializes to an empty payload.
    /// </summary>
    public TSM_FRIEND_QUICK_ADD() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FRIEND_QUICK_REMOVE")]
  public partial class TSM_FRIEND_QUICK_REMOVE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TSM_FRIEND_QUICK_REMOVE has no data members and writes no bytes of its own.
    /// </summary>
    public TSM_FRIEND_QUICK_REMOVE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FRIEND_REMOVE")]
  public partial class TSM_FRIEND_REMOVE : global::ProtoBuf.IExtensible
  {
    public TSM_FRIEND_REMOVE() {}

    /// <summary>
    /// szID at field 1 matches the request TCM_FRIEND_REMOVE field for field, so the same ID
    /// produces the same bytes in both.
    /// </summary>
    private string _szID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szID
    {
      get { return _szID; }
      set { _szID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
