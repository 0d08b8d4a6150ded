// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_CUSTOMTEAM
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MENBER")]
  public partial class MENBER : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// MENBER travels alone inside TSM_ADD_MENBER and repeated inside TSM_MENBER_INFO, so any
    /// change to its field numbers or formats changes both messages on the wire. protobuf-net calls
    /// this constructor before it reads, so each field starts from its initializer and keeps that
    /// value when the input does not contain the field.
    /// </summary>
    public MENBER() {}

    /// <summary>
    /// The initializer and the DefaultValue attribute must agree. protobuf-net omits a member whose
    /// value equals its DefaultValue, and a reader that finds no field keeps the initializer. If
    /// the two differed, a value equal to the DefaultValue would be dropped on send and come back
    /// as the initializer instead.
    /// </summary>
    private uint _Captain = default(uint);
    /// <summary>
    /// Only the number 1 goes on the wire; the Name text is used for schema output and is never
    /// sent. The tag byte is (1 &lt;&lt; 3) | 0 = 0x08, so Captain = 1 is written as 0x08 0x01, and
    /// Captain = 0 is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Captain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Captain
    {
      get { return _Captain; }
      set { _Captain = value; }
    }
    /// <summary>
    /// developlevel is a uint varint at field 2 (tag 0x10). Values 0 to 127 take one byte, and 300
    /// takes two: 0xAC 0x02, that is 44 + 128 and then 2 * 128.
    /// </summary>
    private uint _developlevel = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"developlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint developlevel
    {
      get { return _developlevel; }
      set { _developlevel = value; }
    }
    /// <summary>
    /// MilitaryRank is signed and uses TwosComplement. A negative rank is sign-extended to 64 bits
    /// and takes ten bytes on the wire, while 0 to 127 take one. The peer must use the same format,
    /// because ZigZag gives different bytes for the same number.
    /// </summary>
    private int _MilitaryRank = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"MilitaryRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int MilitaryRank
    {
      get { return _MilitaryRank; }
      set { _MilitaryRank = value; }
    }
    /// <summary>
    /// Strings are length-delimited (wire type 2). PlayerID at field 4 gets tag (4 &lt;&lt; 3) | 2
    /// = 0x22, so "ab" is written as 0x22 0x02 0x61 0x62. An empty string is omitted and reads back
    /// as the empty initializer, not null.
    /// </summary>
    private string _PlayerID = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"PlayerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string PlayerID
    {
      get { return _PlayerID; }
      set { _PlayerID = value; }
    }
    /// <summary>
    /// PlayerName is UTF-8 on the wire, so its length prefix counts bytes, not characters, and a
    /// non-ASCII name takes more bytes than its Length.
    /// </summary>
    private string _PlayerName = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"PlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string PlayerName
    {
      get { return _PlayerName; }
      set { _PlayerName = value; }
    }
    /// <summary>
    /// Pos is field 6 here. TSM_REMOVE_MENBER and TSM_UPDATE_MENBER also carry a PlayerID and a Pos
    /// with the same types, but at field numbers 1 and 2. Numbers are scoped to each message, so
    /// nothing ties them across messages except code that copies the values.
    /// </summary>
    private uint _Pos = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    /// <summary>
    /// Ready is omitted when 0, so a receiver cannot tell an explicit 0 from a field that was never
    /// sent; both read back as 0.
    /// </summary>
    private uint _Ready = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Ready", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Ready
    {
      get { return _Ready; }
      set { _Ready = value; }
    }
    /// <summary>
    /// Tank is a uint here, while TCM_ACCEPT_INVITE and TCM_CREATE_CUSTOMTEAM declare Tank as a
    /// string. A value can move between them only through an explicit conversion, and their wire
    /// types differ (varint against length-delimited).
    /// </summary>
    private uint _Tank = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Tank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Tank
    {
      get { return _Tank; }
      set { _Tank = value; }
    }
    /// <summary>
    /// Vip at field 9 still has a one-byte tag, (9 &lt;&lt; 3) | 0 = 72. Tags stay at one byte up
    /// to field 15, which is as far as this message goes.
    /// </summary>
    private uint _Vip = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Vip
    {
      get { return _Vip; }
      set { _Vip = value; }
    }
    /// <summary>
    /// This field holds any fields the peer sent that the class has no member for. protobuf-net
    /// stores them here while reading and writes them out again when the same instance is
    /// serialized, so a round trip does not lose them. It stays null until something needs storing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This explicit interface implementation is reachable only through IExtensible, which is how
    /// protobuf-net calls it. The field is passed by ref so the helper can create the buffer lazily
    /// and keep it on this instance. With createIfMissing false it returns whatever is already
    /// stored, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ACCEPT_INVITE")]
  public partial class TCM_ACCEPT_INVITE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tank is field 1 and whoID is field 2 here, while TCM_DECLINE_INVITE puts whoID at field 1.
    /// The two messages share the whoID value but not its position, so one cannot be decoded as the
    /// other.
    /// </summary>
    public TCM_ACCEPT_INVITE() {}

    private string _Tank = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Tank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Tank
    {
      get { return _Tank; }
      set { _Tank = value; }
    }
    /// <summary>
    /// whoID has the same type as TSM_INVITE_FRIEND.whoID, so a value read from that message can be
    /// assigned here without conversion.
    /// </summary>
    private uint _whoID = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"whoID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint whoID
    {
      get { return _whoID; }
      set { _whoID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHANGE_MAXNUM")]
  public partial class TCM_CHANGE_MAXNUM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TCM_CHANGE_MAXNUM declares no data members, so a fresh instance serializes to zero bytes.
    /// Anything a peer adds ends up only in extensionObject.
    /// </summary>
    public TCM_CHANGE_MAXNUM() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHANGE_MODE")]
  public partial class TCM_CHANGE_MODE : global::ProtoBuf.IExtensible
  {
    public TCM_CHANGE_MODE() {}

    /// <summary>
    /// _mode has no explicit initializer, but a uint field starts at 0, which equals its
    /// DefaultValue. So mode behaves like the other fields: 0 is omitted, and an absent mode reads
    /// as 0.
    /// </summary>
    private uint _mode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mode
    {
      get { return _mode; }
      set { _mode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHANGE_TANK")]
  public partial class TCM_CHANGE_TANK : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// With no data members, TCM_CHANGE_TANK carries no payload of its own; sending one produces an
    /// empty body.
    /// </summary>
    public TCM_CHANGE_TANK() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHAT")]
  public partial class TCM_CHAT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TCM_CHAT has no data members and serializes to an empty payload. Its counterpart
    /// TSM_SEND_CHAT carries chatText, name and vip.
    /// </summary>
    public TCM_CHAT() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CREATE_CUSTOMTEAM")]
  public partial class TCM_CREATE_CUSTOMTEAM : global::ProtoBuf.IExtensible
  {
    public TCM_CREATE_CUSTOMTEAM() {}

    /// <summary>
    /// maxNum is a signed int here but a uint in TSM_CUSTOMTEAM_INFO. Both sit at field 1 as
    /// varints, so a non-negative value produces the same bytes in either message, while a negative
    /// value here takes ten bytes.
    /// </summary>
    private int _maxNum = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxNum
    {
      get { return _maxNum; }
      set { _maxNum = value; }
    }
    /// <summary>
    /// mode is a uint at field 2, the same position and type it has in TSM_CUSTOMTEAM_INFO.
    /// TCM_CHANGE_MODE carries mode at field 1.
    /// </summary>
    private uint _mode = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mode
    {
      get { return _mode; }
      set { _mode = value; }
    }
    /// <summary>
    /// Tank is a string at field 3 (tag 0x1A), unlike the uint Tank in MENBER and
    /// TSM_UPDATE_MENBER.
    /// </summary>
    private string _Tank = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Tank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Tank
    {
      get { return _Tank; }
      set { _Tank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_DECLINE_INVITE")]
  public partial class TCM_DECLINE_INVITE : global::ProtoBuf.IExtensible
  {
    public TCM_DECLINE_INVITE() {}

    /// <summary>
    /// whoID is the only field. If it is 0 nothing is written, and the reader sees 0.
    /// </summary>
    private uint _whoID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"whoID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint whoID
    {
      get { return _whoID; }
      set { _whoID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_EXPEL_MENBER")]
  public partial class TCM_EXPEL_MENBER : global::ProtoBuf.IExtensible
  {
    public TCM_EXPEL_MENBER() {}

    /// <summary>
    /// menberID identifies the member as a string, matching the string PlayerID used in MENBER and
    /// TSM_REMOVE_MENBER.
    /// </summary>
    private string _menberID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"menberID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string menberID
    {
      get { return _menberID; }
      set { _menberID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_INVITE_FRIEND")]
  public partial class TCM_INVITE_FRIEND : global::ProtoBuf.IExtensible
  {
    public TCM_INVITE_FRIEND() {}

    /// <summary>
    /// The list is readonly and created here, so friendID is never null and needs no setter.
    /// protobuf-net fills it by calling Add for each element it reads. Deserializing into an
    /// instance that already holds items appends to them instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _friendID = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// A repeated field is written as one field-1 entry per element, each with tag 0x0A and its own
    /// length, in list order. Two IDs give two entries. An empty list writes nothing and reads back
    /// as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> friendID
    {
      get { return _friendID; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ADD_MENBER")]
  public partial class TSM_ADD_MENBER : global::ProtoBuf.IExtensible
  {
    public TSM_ADD_MENBER() {}

    /// <summary>
    /// The nested MENBER is written as field 1 (tag 0x0A), with a length prefix around MENBER's own
    /// bytes. Null is not written, and a message without the field reads back with Menber null, so
    /// readers must check it before use.
    /// </summary>
    private global::PROTO_CUSTOMTEAM.MENBER _Menber = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Menber", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_CUSTOMTEAM.MENBER Menber
    {
      get { return _Menber; }
      set { _Menber = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CUSTOMTEAM_INFO")]
  public partial class TSM_CUSTOMTEAM_INFO : global::ProtoBuf.IExtensible
  {
    public TSM_CUSTOMTEAM_INFO() {}

    /// <summary>
    /// maxNum is unsigned here, so the largest value it can hold is 4294967295. It arrives in the
    /// same field-1 varint that TCM_CREATE_CUSTOMTEAM writes from an int.
    /// </summary>
    private uint _maxNum = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint maxNum
    {
      get { return _maxNum; }
      set { _maxNum = value; }
    }
    private uint _mode = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mode
    {
      get { return _mode; }
      set { _mode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_INVITE_FRIEND")]
  public partial class TSM_INVITE_FRIEND : global::ProtoBuf.IExtensible
  {
    public TSM_INVITE_FRIEND() {}

    /// <summary>
    /// whoID is a uint at field 1 with the same type as the whoID in TCM_ACCEPT_INVITE and
    /// TCM_DECLINE_INVITE, so it can be passed back unchanged.
    /// </summary>
    private uint _whoID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"whoID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint whoID
    {
      get { return _whoID; }
      set { _whoID = value; }
    }
    /// <summary>
    /// whoName is omitted when empty, so a receiver gets "" rather than null when no name was sent.
    /// </summary>
    private string _whoName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"whoName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string whoName
    {
      get { return _whoName; }
      set { _whoName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MENBER_INFO")]
  public partial class TSM_MENBER_INFO : global::ProtoBuf.IExtensible
  {
    public TSM_MENBER_INFO() {}

    /// <summary>
    /// Each MENBER in the list is written as its own length-delimited field-1 entry, in list order.
    /// A MENBER whose fields are all default still produces an entry (0x0A 0x00), so the count read
    /// back equals the count written. The list itself is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CUSTOMTEAM.MENBER> _MenberList = new global::System.Collections.Generic.List<global::PROTO_CUSTOMTEAM.MENBER>();
    [global::ProtoBuf.ProtoMember(1, Name=@"MenberList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CUSTOMTEAM.MENBER> MenberList
    {
      get { return _MenberList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_REMOVE_MENBER")]
  public partial class TSM_REMOVE_MENBER : global::ProtoBuf.IExtensible
  {
    public TSM_REMOVE_MENBER() {}

    /// <summary>
    /// The member to remove is identified by a string PlayerID at field 1, together with a Pos at
    /// field 2.
    /// </summary>
    private string _PlayerID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PlayerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string PlayerID
    {
      get { return _PlayerID; }
      set { _PlayerID = value; }
    }
    private uint _Pos = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_RETURN_WAIT_TIME")]
  public partial class TSM_RETURN_WAIT_TIME : global::ProtoBuf.IExtensible
  {
    public TSM_RETURN_WAIT_TIME() {}

    /// <summary>
    /// waitTime is omitted when 0, so a zero wait and a missing field read back the same.
    /// </summary>
    private uint _waitTime = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"waitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint waitTime
    {
      get { return _waitTime; }
      set { _waitTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_SEND_CHAT")]
  public partial class TSM_SEND_CHAT : global::ProtoBuf.IExtensible
  {
    public TSM_SEND_CHAT() {}

    /// <summary>
    /// chatText is UTF-8 and length-prefixed. The prefix is a varint, so text of 128 bytes or more
    /// needs a two-byte length.
    /// </summary>
    private string _chatText = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chatText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chatText
    {
      get { return _chatText; }
      set { _chatText = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// vip is lower case here, unlike MENBER.Vip. Only the field number 3 is sent, so the spelling
    /// affects schema output, not the bytes.
    /// </summary>
    private uint _vip = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_UPDATE_MENBER")]
  public partial class TSM_UPDATE_MENBER : global::ProtoBuf.IExtensible
  {
    public TSM_UPDATE_MENBER() {}

    /// <summary>
    /// PlayerID, Pos, Ready and Tank have the same names and types as in MENBER, but they sit at
    /// fields 1 to 4 instead of MENBER's 4, 6, 7 and 8. Copying between the two therefore has to go
    /// member by member; reusing the bytes would not work.
    /// </summary>
    private string _PlayerID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PlayerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string PlayerID
    {
      get { return _PlayerID; }
      set { _PlayerID = value; }
    }
    private uint _Pos = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    /// <summary>
    /// As in MENBER, Ready = 0 is not written, so an update that clears Ready sends no Ready field
    /// at all.
    /// </summary>
    private uint _Ready = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Ready", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Ready
    {
      get { return _Ready; }
      set { _Ready = value; }
    }
    /// <summary>
    /// Tank is a uint varint at field 4 (tag 0x20). A value of 200 is written as 0x20 0xC8 0x01.
    /// </summary>
    private uint _Tank = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Tank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Tank
    {
      get { return _Tank; }
      set { _Tank = value; }
    }
    /// <summary>
    /// Unknown fields from the peer are kept here and written back if this instance is serialized
    /// again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
