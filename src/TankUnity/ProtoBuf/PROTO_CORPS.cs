// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_CORPS
{
  /// <summary>
  /// An enum with one constant. When an enum is used as a message field, protobuf-net writes its
  /// integer as a varint, so the number 3 is the part both ends must agree on, not the identifier.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CMSG_CORPS_COMMOND_MEMBER_ADD")]
  public enum CMSG_CORPS_COMMOND_MEMBER_ADD
  {
    /// <summary>
    /// The Name in ProtoEnum only labels the value in schema output. Binary data carries just the
    /// number, so renaming the member keeps the wire format, but renumbering it breaks every peer
    /// that still uses 3.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"Value")]
    Value = 3
  }

  /// <summary>
  /// Join-mode values, held by the type fields of TSM_CORPS_COMMOND_CHANGE_TYPE and
  /// TSM_CORPS_UPDATE_ALL. Both fields use zero as their initializer and DefaultValue, so the zero
  /// member is the one value that never appears on the wire there.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CORPS_JOIN_TYPE")]
  public enum CORPS_JOIN_TYPE
  {
    /// <summary>
    /// Value 0 is the initializer and DefaultValue of every CORPS_JOIN_TYPE field below. A message
    /// holding this mode is encoded with that field left out, and the receiver gets it back from
    /// the constructor's initializer.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CORPS_JOIN_DIRECT")]
    CORPS_JOIN_DIRECT = 0,

    /// <summary>
    /// Value 1. In field 2 of TSM_CORPS_COMMOND_CHANGE_TYPE it encodes as the two bytes 0x10 0x01:
    /// the tag for field 2 with varint wire type, then the value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CORPS_JOIN_VALIDATE")]
    CORPS_JOIN_VALIDATE = 1,

    /// <summary>
    /// Value 2 is the highest defined member. Peers decode only the integer, so a new mode needs a
    /// number not used before rather than a reused one.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CORPS_JOIN_DISABLE")]
    CORPS_JOIN_DISABLE = 2
  }

  /// <summary>
  /// An enum with one constant, numbered 7. As with the other enums here, only the integer matters
  /// on the wire; the ProtoContract name serves schema output.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CorpsCommand")]
  public enum CorpsCommand
  {
    /// <summary>
    /// The ProtoEnum Name matches the identifier, so exported schemas and C# code use the same
    /// label, while the binary form is just the varint 7.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CORPS_ACCEPT_INVITE")]
    CORPS_ACCEPT_INVITE = 7
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CorpsInfo")]
  public partial class CorpsInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor when deserializing. The
    /// field initializers below therefore run first and supply every value the incoming bytes leave
    /// out. Dropping the initializers would change what absent fields read back as.
    /// </summary>
    public CorpsInfo() {}

    /// <summary>
    /// _count starts at 0, the same value its DefaultValue declares. protobuf-net omits a member
    /// equal to its DefaultValue, so the two must agree, or a value skipped on write would read
    /// back as something else.
    /// </summary>
    private uint _count = default(uint);
    /// <summary>
    /// Field 1, varint. count 0 writes nothing, count 5 writes 0x08 0x05, and count 300 writes 0x08
    /// 0xAC 0x02, because varints carry seven bits per byte with the high bit marking continuation.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      // The setter has no range check. Any uint is stored and sent as given, and uint.MaxValue
      // takes five varint bytes after the tag.
      set { _count = value; }
    }
    /// <summary>
    /// Strings start as empty rather than null, so a CorpsInfo read from bytes without field 2
    /// gives callers an empty id that needs no null check.
    /// </summary>
    private string _id = "";
    /// <summary>
    /// Field 2 is length-delimited UTF-8. An id "ab" encodes as 0x12 0x02 0x61 0x62, where 0x12 is
    /// field 2 with wire type 2 and 0x02 is the byte count. An empty id equals the DefaultValue and
    /// is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      // The setter accepts null. protobuf-net writes nothing for a null string, so after a round
      // trip the receiver sees the empty initializer instead of null.
      set { _id = value; }
    }
    private string _name = "";
    /// <summary>
    /// Field 3, tag byte 0x1A. The length prefix counts UTF-8 bytes, not characters, so a name of
    /// four CJK characters takes twelve bytes plus the prefix.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _rank = default(uint);
    /// <summary>
    /// rank, like count and type, treats zero as absence. A receiver cannot tell an explicit 0 from
    /// a field that was never sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private uint _type = default(uint);
    /// <summary>
    /// Held as a raw uint rather than CORPS_JOIN_TYPE, and nothing here restricts its range. If it
    /// is treated as that enum, the cast changes no bytes, since both encode as the same varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Holds wire fields this class has no member for. It stays null until protobuf-net first has
    /// such a field to store, and whatever it holds is written back on the next serialization. Data
    /// from a peer with a wider schema therefore survives a read-modify-write cycle.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation, reachable only through the interface.
    /// Extensible.GetExtensionObject creates the store on demand when createIfMissing is true and
    /// can return null when it is false. The field is passed by ref so a newly created store is
    /// kept in extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemberCorpsInfo")]
  public partial class MemberCorpsInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Built the same way as CorpsInfo: protobuf-net creates one instance per element of the
    /// players and member lists, then fills in its fields.
    /// </summary>
    public MemberCorpsInfo() {}

    private uint _corps_level = default(uint);
    /// <summary>
    /// Fields are numbered 1 to 11 in alphabetical order of their names. The numbers, not the
    /// declaration order, define the contract. A new member needs an unused number, and existing
    /// members must keep theirs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"corps_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint corps_level
    {
      get { return _corps_level; }
      set { _corps_level = value; }
    }
    private string _id = "";
    /// <summary>
    /// id is a length-delimited string here, while the fields named whoID and CaptainID elsewhere
    /// are uint varints. The wire types differ, so one kind cannot stand in for the other without
    /// both ends changing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _league_state = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint league_state
    {
      get { return _league_state; }
      set { _league_state = value; }
    }
    private uint _level = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _player_state = default(uint);
    /// <summary>
    /// player_state, like league_state and stage, is an open uint. Nothing in this class names or
    /// limits its values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"player_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint player_state
    {
      get { return _player_state; }
      set { _player_state = value; }
    }
    private int _point = default(int);
    /// <summary>
    /// point is the only signed member of this class. Under TwosComplement a negative value is
    /// sign-extended to 64 bits, so -1 takes ten bytes after the tag 0x38, while 5 takes one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int point
    {
      get { return _point; }
      set { _point = value; }
    }
    private uint _rd_level = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rd_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rd_level
    {
      get { return _rd_level; }
      set { _rd_level = value; }
    }
    private uint _stage = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage
    {
      get { return _stage; }
      set { _stage = value; }
    }
    private uint _stage_order = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"stage_order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage_order
    {
      get { return _stage_order; }
      set { _stage_order = value; }
    }
    private uint _vip_level = default(uint);
    /// <summary>
    /// Field 11 still fits a one-byte tag (0x58). Field numbers 16 and above need two tag bytes,
    /// which matters only if this message grows past fifteen members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_ACCEPT_INVITE")]
  public partial class TCM_CORPS_ACCEPT_INVITE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A single-field message. A default instance with whoID 0 serializes to zero bytes, and empty
    /// input decodes back to an equal instance.
    /// </summary>
    public TCM_CORPS_ACCEPT_INVITE() {}

    private uint _whoID = default(uint);
    /// <summary>
    /// Field 1, varint. 0 is omitted, and 1000 encodes as 0x08 0xE8 0x07.
    /// </summary>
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_CHAT")]
  public partial class TCM_CORPS_CHAT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TSM_CORPS_CHAT puts chatText at field 3 beside id and name at 1 and 2. This class puts it at
    /// field 1, so bytes of one class do not parse as the other.
    /// </summary>
    public TCM_CORPS_CHAT() {}

    private string _chatText = "";
    /// <summary>
    /// An empty chatText is indistinguishable on the wire from no text: both produce zero bytes,
    /// and the receiver reads "" either way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chatText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chatText
    {
      get { return _chatText; }
      set { _chatText = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_COMMOND_APPLY_EXE")]
  public partial class TCM_CORPS_COMMOND_APPLY_EXE : global::ProtoBuf.IExtensible
  {
    public TCM_CORPS_COMMOND_APPLY_EXE() {}

    /// <summary>
    /// _agree has no initializer, but the CLR zeroes it, and 0 is also its DefaultValue. The
    /// omit-on-default rule therefore still round-trips.
    /// </summary>
    private uint _agree;
    /// <summary>
    /// A plain uint. Any nonzero value is sent as given and zero is left off; nothing here limits
    /// it to 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"agree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint agree
    {
      get { return _agree; }
      set { _agree = value; }
    }
    private string _id = "";
    /// <summary>
    /// id is field 2 here but field 1 in the single-id requests below. Two messages that share an
    /// id property are therefore not byte-compatible.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_COMMOND_APPLY_LIST")]
  public partial class TCM_CORPS_COMMOND_APPLY_LIST : global::ProtoBuf.IExtensible
  {
    public TCM_CORPS_COMMOND_APPLY_LIST() {}

    /// <summary>
    /// _page relies on CLR zeroing for its 0 default. Page 0 is never written, so a request for
    /// page 0 is the empty message.
    /// </summary>
    private uint _page;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint page
    {
      get { return _page; }
      set { _page = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_COMMOND_CHANGE_TYPE")]
  public partial class TCM_CORPS_COMMOND_CHANGE_TYPE : global::ProtoBuf.IExtensible
  {
    public TCM_CORPS_COMMOND_CHANGE_TYPE() {}

    private uint _type;
    /// <summary>
    /// type is a uint here, while TSM_CORPS_COMMOND_CHANGE_TYPE and TSM_CORPS_UPDATE_ALL declare it
    /// as CORPS_JOIN_TYPE. Both are varints, so (uint)CORPS_JOIN_TYPE.CORPS_JOIN_VALIDATE gives 1
    /// and encodes as 0x08 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_COMMOND_CORPS_LIST")]
  public partial class TCM_CORPS_COMMOND_CORPS_LIST : global::ProtoBuf.IExtensible
  {
    public TCM_CORPS_COMMOND_CORPS_LIST() {}

    private uint _page = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint page
    {
      get { return _page; }
      set { _page = value; }
    }
    private string _name = "";
    /// <summary>
    /// name is optional. An empty name omits field 2, so a plain page request and one with an empty
    /// name produce identical bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_COMMOND_CORPS_LIST_CANJOIN")]
  public partial class TCM_CORPS_COMMOND_CORPS_LIST_CANJOIN : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has the same page field as TCM_CORPS_COMMOND_CORPS_LIST but no name. Field 1 has the same
    /// number and type in both, so bytes of either parse as this class, and any field-2 name goes
    /// to the extension store.
    /// </summary>
    public TCM_CORPS_COMMOND_CORPS_LIST_CANJOIN() {}

    private uint _page = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint page
    {
      get { return _page; }
      set { _page = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_COMMOND_CREATE")]
  public partial class TCM_CORPS_COMMOND_CREATE : global::ProtoBuf.IExtensible
  {
    public TCM_CORPS_COMMOND_CREATE() {}

    private string _name = "";
    /// <summary>
    /// name is field 1 here but field 3 in CorpsInfo. The same text sits under different tags in
    /// this request and in list results.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_COMMOND_MEMBER_ADD")]
  public partial class TCM_CORPS_COMMOND_MEMBER_ADD : global::ProtoBuf.IExtensible
  {
    public TCM_CORPS_COMMOND_MEMBER_ADD() {}

    /// <summary>
    /// TCM_CORPS_COMMOND_MEMBER_ADD, _APPLY, _DEL and _TRANSFER all carry only a string id at field
    /// 1. Their bytes are identical for the same id, so nothing in the payload tells the four
    /// apart.
    /// </summary>
    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_COMMOND_MEMBER_APPLY")]
  public partial class TCM_CORPS_COMMOND_MEMBER_APPLY : global::ProtoBuf.IExtensible
  {
    public TCM_CORPS_COMMOND_MEMBER_APPLY() {}

    private string _id = "";
    /// <summary>
    /// An empty id is omitted entirely, so a default instance of this class encodes as zero bytes,
    /// just like the memberless messages below.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_COMMOND_MEMBER_APPOINT")]
  public partial class TCM_CORPS_COMMOND_MEMBER_APPOINT : global::ProtoBuf.IExtensible
  {
    public TCM_CORPS_COMMOND_MEMBER_APPOINT() {}

    /// <summary>
    /// _appoint defaults to 0 through CLR zeroing. appoint at 1 and id at 2 match
    /// TSM_CORPS_COMMOND_MEMBER_APPOINT, which adds result at 3, so bytes of this class parse as
    /// that one with result left at 0.
    /// </summary>
    private uint _appoint;
    /// <summary>
    /// appoint is an unconstrained uint, and zero is omitted like every other default here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"appoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint appoint
    {
      get { return _appoint; }
      set { _appoint = value; }
    }
    private string _id = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_COMMOND_MEMBER_DEL")]
  public partial class TCM_CORPS_COMMOND_MEMBER_DEL : global::ProtoBuf.IExtensible
  {
    public TCM_CORPS_COMMOND_MEMBER_DEL() {}

    private string _id = "";
    /// <summary>
    /// TSM_CORPS_MEMBER_DEL, TSM_CORPS_MEMBER_TRANSFER, TSM_CORPS_QUIT and TSM_CORPS_UPDATE_ALL
    /// also put a string id at field 1. This layout is shared across many messages, and the bytes
    /// carry no type name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_COMMOND_MEMBER_TRANSFER")]
  public partial class TCM_CORPS_COMMOND_MEMBER_TRANSFER : global::ProtoBuf.IExtensible
  {
    public TCM_CORPS_COMMOND_MEMBER_TRANSFER() {}

    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_COMMOND_MESSAGE")]
  public partial class TCM_CORPS_COMMOND_MESSAGE : global::ProtoBuf.IExtensible
  {
    public TCM_CORPS_COMMOND_MESSAGE() {}

    private string _message = "";
    /// <summary>
    /// message at field 1 matches field 1 of TSM_CORPS_COMMOND_MESSAGE, which adds result at 2.
    /// Reading that class's bytes into this one keeps message and stores result as an unknown
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_CHAT")]
  public partial class TSM_CORPS_CHAT : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_CHAT() {}

    private string _id = "";
    /// <summary>
    /// id, name and chatText are numbered 1 to 3 in declaration order. Any of them left empty
    /// simply drops out of the encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _chatText = "";
    /// <summary>
    /// Field 3, tag 0x1A. Text of any length fits, since the varint length prefix grows with it:
    /// 200 UTF-8 bytes need a two-byte prefix.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chatText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chatText
    {
      get { return _chatText; }
      set { _chatText = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_COMMOND_APPLY_EXE")]
  public partial class TSM_CORPS_COMMOND_APPLY_EXE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This class has no members. Every field a sender includes goes to extensionObject, reachable
    /// only through protobuf-net's extension API. An instance with nothing stored there serializes
    /// to zero bytes.
    /// </summary>
    public TSM_CORPS_COMMOND_APPLY_EXE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_COMMOND_APPLY_LIST")]
  public partial class TSM_CORPS_COMMOND_APPLY_LIST : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_COMMOND_APPLY_LIST() {}

    /// <summary>
    /// The list is readonly and created up front, so protobuf-net fills it in place. Each repeated
    /// field-1 entry is one length-delimited MemberCorpsInfo, added in arrival order. Merging into
    /// an instance that already has players appends to the list rather than replacing it, and an
    /// empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS.MemberCorpsInfo> _players = new global::System.Collections.Generic.List<global::PROTO_CORPS.MemberCorpsInfo>();
    /// <summary>
    /// There is no IsRequired or DefaultValue, because repeated members have no default. The wire
    /// order of elements is the order of the List.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS.MemberCorpsInfo> players
    {
      // Getter only. Callers add or clear through the returned List but cannot swap in another
      // one, which keeps the reference protobuf-net writes into stable.
      get { return _players; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_COMMOND_ASK_CONTENT")]
  public partial class TSM_CORPS_COMMOND_ASK_CONTENT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Another memberless message. On receipt, its only content is whatever protobuf-net places in
    /// the extension object.
    /// </summary>
    public TSM_CORPS_COMMOND_ASK_CONTENT() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_COMMOND_CHANGE_TYPE")]
  public partial class TSM_CORPS_COMMOND_CHANGE_TYPE : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_COMMOND_CHANGE_TYPE() {}

    private int _ret = default(int);
    /// <summary>
    /// ret is signed. A negative ret takes ten bytes after tag 0x08, and 0 is omitted, so a
    /// receiver reading an empty message gets ret 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret
    {
      get { return _ret; }
      set { _ret = value; }
    }
    /// <summary>
    /// _type starts as CORPS_JOIN_DIRECT, and DefaultValue names the same constant, keeping
    /// omit-on-default consistent. A message with only ret set reads back with the join type
    /// CORPS_JOIN_DIRECT.
    /// </summary>
    private global::PROTO_CORPS.CORPS_JOIN_TYPE _type = global::PROTO_CORPS.CORPS_JOIN_TYPE.CORPS_JOIN_DIRECT;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::PROTO_CORPS.CORPS_JOIN_TYPE.CORPS_JOIN_DIRECT)]
    public global::PROTO_CORPS.CORPS_JOIN_TYPE type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_COMMOND_CORPS_LIST")]
  public partial class TSM_CORPS_COMMOND_CORPS_LIST : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_COMMOND_CORPS_LIST() {}

    private uint _page = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint page
    {
      get { return _page; }
      set { _page = value; }
    }
    /// <summary>
    /// Each CorpsInfo is written under field 2 as tag 0x12, its byte length, then its own fields.
    /// An empty list emits no field-2 entries, so a page with no results is just the page number,
    /// or zero bytes for page 0.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS.CorpsInfo> _corps = new global::System.Collections.Generic.List<global::PROTO_CORPS.CorpsInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"corps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS.CorpsInfo> corps
    {
      get { return _corps; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_COMMOND_CORPS_LIST_CANJOIN")]
  public partial class TSM_CORPS_COMMOND_CORPS_LIST_CANJOIN : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The field layout is identical to TSM_CORPS_COMMOND_CORPS_LIST, so the same bytes deserialize
    /// into either class.
    /// </summary>
    public TSM_CORPS_COMMOND_CORPS_LIST_CANJOIN() {}

    private uint _page = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint page
    {
      get { return _page; }
      set { _page = value; }
    }
    /// <summary>
    /// Each instance gets its own readonly list. If an existing instance is merged again, the new
    /// page's corps are appended after the earlier ones unless the caller clears the list first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS.CorpsInfo> _corps = new global::System.Collections.Generic.List<global::PROTO_CORPS.CorpsInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"corps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS.CorpsInfo> corps
    {
      get { return _corps; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_COMMOND_MEMBER_APPLY")]
  public partial class TSM_CORPS_COMMOND_MEMBER_APPLY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This class has no fields. Its instances carry nothing but what ends up in the extension
    /// object.
    /// </summary>
    public TSM_CORPS_COMMOND_MEMBER_APPLY() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_COMMOND_MEMBER_APPOINT")]
  public partial class TSM_CORPS_COMMOND_MEMBER_APPOINT : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_COMMOND_MEMBER_APPOINT() {}

    private uint _appoint = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"appoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint appoint
    {
      get { return _appoint; }
      set { _appoint = value; }
    }
    private string _id = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _result = default(int);
    /// <summary>
    /// result is signed and sits at field 3 after appoint and id. It decodes to 0 when absent, the
    /// same as an explicit 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_COMMOND_MESSAGE")]
  public partial class TSM_CORPS_COMMOND_MESSAGE : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_COMMOND_MESSAGE() {}

    private string _message = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private int _result = default(int);
    /// <summary>
    /// result follows message at field 2. A negative result costs ten varint bytes, while a result
    /// of 0 costs none.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_INVITE_FRIEND")]
  public partial class TSM_CORPS_INVITE_FRIEND : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_INVITE_FRIEND() {}

    private uint _CaptainID = default(uint);
    /// <summary>
    /// CaptainID is a uint varint. The three fields are numbered 1 to 3 in declaration order, with
    /// the two strings following the number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CaptainID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint CaptainID
    {
      get { return _CaptainID; }
      set { _CaptainID = value; }
    }
    private string _CaptainName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CaptainName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string CaptainName
    {
      get { return _CaptainName; }
      set { _CaptainName = value; }
    }
    private string _CorpsName = "";
    /// <summary>
    /// CorpsName is plain text. Nothing here ties it to a CorpsInfo entry or to any id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CorpsName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string CorpsName
    {
      get { return _CorpsName; }
      set { _CorpsName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_MEMBER_ADD")]
  public partial class TSM_CORPS_MEMBER_ADD : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_MEMBER_ADD() {}

    /// <summary>
    /// A single message can carry any number of MemberCorpsInfo entries, including none. Each is a
    /// separate field-1 entry, and merging appends them to whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS.MemberCorpsInfo> _member = new global::System.Collections.Generic.List<global::PROTO_CORPS.MemberCorpsInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS.MemberCorpsInfo> member
    {
      get { return _member; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_MEMBER_DEL")]
  public partial class TSM_CORPS_MEMBER_DEL : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_MEMBER_DEL() {}

    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_MEMBER_TRANSFER")]
  public partial class TSM_CORPS_MEMBER_TRANSFER : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_MEMBER_TRANSFER() {}

    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_QUIT")]
  public partial class TSM_CORPS_QUIT : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_QUIT() {}

    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_ALL")]
  public partial class TSM_CORPS_UPDATE_ALL : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_UPDATE_ALL() {}

    private string _id = "";
    /// <summary>
    /// The widest message here: scalars at fields 1 to 4 and 6 to 8, with the players list at 5
    /// between them. Readers accept the fields in any order on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _message = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _number = default(uint);
    /// <summary>
    /// number and players travel separately. Nothing in this class keeps number equal to
    /// players.Count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint number
    {
      get { return _number; }
      set { _number = value; }
    }
    /// <summary>
    /// With protobuf merge rules, a second TSM_CORPS_UPDATE_ALL merged into the same instance
    /// overwrites the scalar fields but appends to players. Reusing an instance therefore requires
    /// clearing the list to avoid duplicate members.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS.MemberCorpsInfo> _players = new global::System.Collections.Generic.List<global::PROTO_CORPS.MemberCorpsInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS.MemberCorpsInfo> players
    {
      get { return _players; }
    }
    private uint _rank = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private uint _total_point = default(uint);
    /// <summary>
    /// total_point is unsigned, unlike MemberCorpsInfo.point, so combining the two in C# needs an
    /// explicit cast.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"total_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_point
    {
      get { return _total_point; }
      set { _total_point = value; }
    }
    private global::PROTO_CORPS.CORPS_JOIN_TYPE _type = global::PROTO_CORPS.CORPS_JOIN_TYPE.CORPS_JOIN_DIRECT;
    /// <summary>
    /// Field 8, tag 0x40. As in TSM_CORPS_COMMOND_CHANGE_TYPE, CORPS_JOIN_DIRECT is both
    /// initializer and DefaultValue, so that mode is never written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::PROTO_CORPS.CORPS_JOIN_TYPE.CORPS_JOIN_DIRECT)]
    public global::PROTO_CORPS.CORPS_JOIN_TYPE type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_CONFIG")]
  public partial class TSM_CORPS_UPDATE_CONFIG : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_UPDATE_CONFIG() {}

    private uint _limit_count = default(uint);
    /// <summary>
    /// Four independent uint limits at fields 1 to 4. Each zero is omitted, so a config whose
    /// limits are all zero encodes as the empty message, and the receiver cannot tell it from one
    /// that sent nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"limit_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint limit_count
    {
      get { return _limit_count; }
      set { _limit_count = value; }
    }
    private uint _limit_gold = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"limit_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint limit_gold
    {
      get { return _limit_gold; }
      set { _limit_gold = value; }
    }
    private uint _limit_level = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"limit_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint limit_level
    {
      get { return _limit_level; }
      set { _limit_level = value; }
    }
    private uint _limit_number = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"limit_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint limit_number
    {
      get { return _limit_number; }
      set { _limit_number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_MEMBER_GAME_STATE")]
  public partial class TSM_CORPS_UPDATE_MEMBER_GAME_STATE : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_UPDATE_MEMBER_GAME_STATE() {}

    private uint _game_state = default(uint);
    /// <summary>
    /// game_state is field 1 and id is field 2. This is the reverse of
    /// TSM_CORPS_UPDATE_MEMBER_POINT, where id is field 1, so the two layouts do not line up.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"game_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint game_state
    {
      get { return _game_state; }
      set { _game_state = value; }
    }
    private string _id = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_MEMBER_LEAGUE_STATE")]
  public partial class TSM_CORPS_UPDATE_MEMBER_LEAGUE_STATE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This and the other memberless update messages below serialize to zero bytes unless their
    /// extension object holds data.
    /// </summary>
    public TSM_CORPS_UPDATE_MEMBER_LEAGUE_STATE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_MEMBER_LEVEL")]
  public partial class TSM_CORPS_UPDATE_MEMBER_LEVEL : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_UPDATE_MEMBER_LEVEL() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_MEMBER_POINT")]
  public partial class TSM_CORPS_UPDATE_MEMBER_POINT : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_UPDATE_MEMBER_POINT() {}

    private string _id = "";
    /// <summary>
    /// id at field 1, point at field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _point = default(int);
    /// <summary>
    /// point is signed here, as in MemberCorpsInfo. -3 encodes as tag 0x10 followed by ten bytes,
    /// while 3 encodes as 0x10 0x03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int point
    {
      get { return _point; }
      set { _point = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_MEMBER_RD_LEVEL")]
  public partial class TSM_CORPS_UPDATE_MEMBER_RD_LEVEL : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_UPDATE_MEMBER_RD_LEVEL() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_MEMBER_VIP_STATE")]
  public partial class TSM_CORPS_UPDATE_MEMBER_VIP_STATE : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_UPDATE_MEMBER_VIP_STATE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_MY_POINT")]
  public partial class TSM_CORPS_UPDATE_MY_POINT : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_UPDATE_MY_POINT() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_NUMBER")]
  public partial class TSM_CORPS_UPDATE_NUMBER : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_UPDATE_NUMBER() {}

    private uint _number = default(uint);
    /// <summary>
    /// number is a uint varint at field 1. Zero is omitted, so an update to 0 arrives as the empty
    /// message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint number
    {
      get { return _number; }
      set { _number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_POINT")]
  public partial class TSM_CORPS_UPDATE_POINT : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_UPDATE_POINT() {}

    private uint _point = default(uint);
    /// <summary>
    /// point here is uint, while MemberCorpsInfo.point and TSM_CORPS_UPDATE_MEMBER_POINT.point are
    /// int, so each needs its own C# type when copied between them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point
    {
      get { return _point; }
      set { _point = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_RANK")]
  public partial class TSM_CORPS_UPDATE_RANK : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_UPDATE_RANK() {}

    private uint _rank = default(uint);
    /// <summary>
    /// rank is a uint varint at field 1. As with CorpsInfo.rank, 0 is implied by absence.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
