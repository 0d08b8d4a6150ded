// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_CHALLENGE_ROOM
{
  /// <summary>
  /// Wire enum: protobuf-net sends only the numeric value as a varint. The Name strings tie each
  /// member to its identifier in the protocol definitions, so only the numbers must agree with the
  /// peer.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CHALLENGE_ROOM_PLAYER_READY_STATE")]
  public enum CHALLENGE_ROOM_PLAYER_READY_STATE
  {
    /// <summary>
    /// Being 0, this member is what an enum-typed field holds when the value is absent from the
    /// payload, because protobuf-net falls back to the zero value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CHALLENGE_ROOM_PLAYER_NOT_READY")]
    CHALLENGE_ROOM_PLAYER_NOT_READY = 0,

    /// <summary>
    /// Only 0 and 1 are declared. A uint field carrying this meaning would still accept and decode
    /// any other number without complaint.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CHALLENGE_ROOM_PLAYER_READY")]
    CHALLENGE_ROOM_PLAYER_READY = 1
  }

  /// <summary>
  /// No message in this namespace has a field of this enum type. ROOM_PLAYER.type is a plain uint,
  /// so turning it into this enum takes a cast, and the uint itself accepts values outside the
  /// declared range.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CHALLENGE_ROOM_PLAYER_TYPE")]
  public enum CHALLENGE_ROOM_PLAYER_TYPE
  {
    /// <summary>
    /// Zero member, so a player whose type is omitted on the wire decodes to this value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CHALLENGE_ROOM_PLAYER_CREATOR")]
    CHALLENGE_ROOM_PLAYER_CREATOR = 0,

    /// <summary>
    /// Numbers here are the contract with the other side; renumbering a member changes what
    /// existing payloads decode to.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CHALLENGE_ROOM_PLAYER_MEMBER")]
    CHALLENGE_ROOM_PLAYER_MEMBER = 1,

    /// <summary>
    /// Highest declared value. A cast from a larger uint such as 3 still gives an enum value, just
    /// one with no named member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CHALLENGE_ROOM_PLAYER_TEAM_LEADER")]
    CHALLENGE_ROOM_PLAYER_TEAM_LEADER = 2
  }

  /// <summary>
  /// Declared for the protocol but not used as the type of any field in this namespace.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CHALLENGE_TEAMER_TYPE")]
  public enum CHALLENGE_TEAMER_TYPE
  {
    /// <summary>
    /// Zero member, and so the fallback when an enum-typed value is absent.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CHALLENGE_TEAMER_FIGHT_TEAMER")]
    CHALLENGE_TEAMER_FIGHT_TEAMER = 0,

    /// <summary>
    /// Value 1 goes on the wire as the single varint byte 0x01 after its field tag.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CHALLENGE_TEAMER_FRIEND")]
    CHALLENGE_TEAMER_FRIEND = 1
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ROOM_PLAYER")]
  public partial class ROOM_PLAYER : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One room member's data, used as the element type of the players lists in
    /// TSM_CHALLENGE_ROOM_ADD_PLAYER and TSM_CHALLENGE_ROOM_INFO. protobuf-net needs this public
    /// parameterless constructor to create instances while decoding.
    /// </summary>
    public ROOM_PLAYER() {}

    /// <summary>
    /// The "" initializer matches DefaultValue(""), so an absent field reads as "" rather than
    /// null. Serializing "" leaves the field out, which means a decoder can't tell an empty id from
    /// a missing one.
    /// </summary>
    private string _player_id = "";
    /// <summary>
    /// Field 1, length-delimited UTF-8. Its tag byte is (1 &lt;&lt; 3) | 2 = 0x0A, followed by the
    /// byte length and the text.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// Starts at 0, which equals its DefaultValue, so a level left at 0 is not written at all.
    /// </summary>
    private uint _player_level = default(uint);
    /// <summary>
    /// Unsigned varint. For example, 300 is written as tag (2 &lt;&lt; 3) | 0 = 0x10, then 0xAC
    /// 0x02: 300 = 0b1_0010_1100, low seven bits 0x2C with the continuation bit set give 0xAC, and
    /// the remaining bits give 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint player_level
    {
      get { return _player_level; }
      set { _player_level = value; }
    }
    private string _player_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_name
    {
      get { return _player_name; }
      set { _player_name = value; }
    }
    private uint _rd_level = default(uint);
    /// <summary>
    /// Field 4, varint, omitted when 0 like the other uint members of this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rd_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rd_level
    {
      get { return _rd_level; }
      set { _rd_level = value; }
    }
    private uint _state = default(uint);
    /// <summary>
    /// Plain uint, so the wire does not limit it to the values of CHALLENGE_ROOM_PLAYER_READY_STATE
    /// or any other enum. Whatever number arrives is stored as is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint state
    {
      get { return _state; }
      set { _state = value; }
    }
    private uint _tank_id = default(uint);
    /// <summary>
    /// In this message tank_id is a varint uint. TCM_CHALLENGE_ACCEPT, TCM_CHALLENGE_CHANGE_TANK,
    /// TCM_CHALLENGE_ROOM_INVITE_YES and TCM_CHALLENGE_START carry their tank_id as a string
    /// instead, so the two forms are not interchangeable.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tank_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tank_id
    {
      get { return _tank_id; }
      set { _tank_id = value; }
    }
    private uint _type = default(uint);
    /// <summary>
    /// Field 7. Its tag byte is (7 &lt;&lt; 3) | 0 = 0x38, and 0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private uint _vip = default(uint);
    /// <summary>
    /// Field 8, tag byte (8 &lt;&lt; 3) | 0 = 0x40. Field numbers above 15 would need two tag
    /// bytes, so all fields here fit in one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    /// <summary>
    /// Buffer for fields that arrive on the wire but are not declared in this class. protobuf-net
    /// keeps them here and writes them back out when the object is serialized again. It stays null
    /// until something is stored.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation. Extensible.GetExtensionObject allocates the buffer only
    /// when createIfMissing is true; otherwise it returns the existing one, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE_ACCEPT")]
  public partial class TCM_CHALLENGE_ACCEPT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries two string fields, player_id and tank_id, with no numeric fields. An instance with
    /// both left at "" serializes to an empty payload.
    /// </summary>
    public TCM_CHALLENGE_ACCEPT() {}

    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private string _tank_id = "";
    /// <summary>
    /// Field 2 holds the tank id as length-delimited text (tag 0x12). A peer that sent it as a
    /// varint would use a different wire type under the same number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tank_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tank_id
    {
      get { return _tank_id; }
      set { _tank_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE_CHANGE_MAP")]
  public partial class TCM_CHALLENGE_CHANGE_MAP : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Single-field message. Because its only field is required, even a default instance produces
    /// bytes on the wire.
    /// </summary>
    public TCM_CHALLENGE_CHANGE_MAP() {}

    private uint _map_id = default(uint);
    /// <summary>
    /// IsRequired = true with no DefaultValue, so map_id is always serialized, even when 0. A zero
    /// map id is sent as the two bytes 0x08 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE_CHANGE_TANK")]
  public partial class TCM_CHALLENGE_CHANGE_TANK : global::ProtoBuf.IExtensible
  {
    public TCM_CHALLENGE_CHANGE_TANK() {}

    /// <summary>
    /// Text-typed tank id in field 1, left out when "".
    /// </summary>
    private string _tank_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tank_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tank_id
    {
      get { return _tank_id; }
      set { _tank_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE_CHAT")]
  public partial class TCM_CHALLENGE_CHAT : global::ProtoBuf.IExtensible
  {
    public TCM_CHALLENGE_CHAT() {}

    /// <summary>
    /// Chat text as UTF-8. The length prefix is a varint, so text up to 127 bytes needs one length
    /// byte and longer text needs more.
    /// </summary>
    private string _content = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE_REFUSE")]
  public partial class TCM_CHALLENGE_REFUSE : global::ProtoBuf.IExtensible
  {
    public TCM_CHALLENGE_REFUSE() {}

    /// <summary>
    /// Single optional string. If it is "", nothing is written and the payload is empty.
    /// </summary>
    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE_ROOM_INVITE")]
  public partial class TCM_CHALLENGE_ROOM_INVITE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds a list of player ids in one message. Because the list is readonly, callers fill it
    /// through the getter rather than assigning a new list.
    /// </summary>
    public TCM_CHALLENGE_ROOM_INVITE() {}

    /// <summary>
    /// Created at construction and never replaced, so the property is never null. Decoding into an
    /// instance that already has entries appends to them rather than clearing them first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _player_id_list = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Repeated string field 1. Each id is written as its own 0x0A-tagged entry in list order,
    /// duplicates included, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"player_id_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> player_id_list
    {
      get { return _player_id_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE_ROOM_INVITE_NO")]
  public partial class TCM_CHALLENGE_ROOM_INVITE_NO : global::ProtoBuf.IExtensible
  {
    public TCM_CHALLENGE_ROOM_INVITE_NO() {}

    /// <summary>
    /// Same shape as TCM_CHALLENGE_ROOM_INVITE_YES without tank_id; both strings and the uint are
    /// optional and omitted at their defaults.
    /// </summary>
    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private uint _room_id = default(uint);
    /// <summary>
    /// A room_id of 0 is omitted on the wire, and an absent field also reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint room_id
    {
      get { return _room_id; }
      set { _room_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE_ROOM_INVITE_YES")]
  public partial class TCM_CHALLENGE_ROOM_INVITE_YES : global::ProtoBuf.IExtensible
  {
    public TCM_CHALLENGE_ROOM_INVITE_YES() {}

    /// <summary>
    /// Player id in field 1, alongside room_id in field 2 and a text tank_id in field 3.
    /// </summary>
    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private uint _room_id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint room_id
    {
      get { return _room_id; }
      set { _room_id = value; }
    }
    /// <summary>
    /// Field 3 is a string here, even though TSM_CHALLENGE_CHANGE_TANK_REPLY and ROOM_PLAYER carry
    /// tank_id as a uint.
    /// </summary>
    private string _tank_id = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tank_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tank_id
    {
      get { return _tank_id; }
      set { _tank_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE_ROOM_KICK")]
  public partial class TCM_CHALLENGE_ROOM_KICK : global::ProtoBuf.IExtensible
  {
    public TCM_CHALLENGE_ROOM_KICK() {}

    /// <summary>
    /// Kick request naming one player by id. An empty id writes an empty payload.
    /// </summary>
    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE_ROOM_READY")]
  public partial class TCM_CHALLENGE_ROOM_READY : global::ProtoBuf.IExtensible
  {
    public TCM_CHALLENGE_ROOM_READY() {}

    /// <summary>
    /// Starts at 0, but because the field is required it is still written when left at 0.
    /// </summary>
    private uint _state = default(uint);
    /// <summary>
    /// Required with no DefaultValue, so every serialized instance contains tag 0x08 plus the
    /// varint state. Setting 1 gives the bytes 0x08 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint state
    {
      get { return _state; }
      set { _state = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE_START")]
  public partial class TCM_CHALLENGE_START : global::ProtoBuf.IExtensible
  {
    public TCM_CHALLENGE_START() {}

    /// <summary>
    /// All three fields are optional. A default instance, with "", "" and 0, encodes to zero bytes.
    /// </summary>
    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private string _tank_id = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tank_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tank_id
    {
      get { return _tank_id; }
      set { _tank_id = value; }
    }
    private uint _map_id = default(uint);
    /// <summary>
    /// Field 3 varint. Unlike TCM_CHALLENGE_CHANGE_MAP.map_id, this one is optional and dropped
    /// when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_CHANGE_MAP_REPLY")]
  public partial class TSM_CHALLENGE_CHANGE_MAP_REPLY : global::ProtoBuf.IExtensible
  {
    public TSM_CHALLENGE_CHANGE_MAP_REPLY() {}

    /// <summary>
    /// Optional here even though the matching request marks map_id required. A reply for map 0
    /// arrives with no field and decodes to 0 either way.
    /// </summary>
    private uint _map_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_CHANGE_TANK_REPLY")]
  public partial class TSM_CHALLENGE_CHANGE_TANK_REPLY : global::ProtoBuf.IExtensible
  {
    public TSM_CHALLENGE_CHANGE_TANK_REPLY() {}

    /// <summary>
    /// Player id paired with a uint tank_id, the numeric form used by ROOM_PLAYER as well.
    /// </summary>
    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private uint _tank_id = default(uint);
    /// <summary>
    /// Varint field 2, tag 0x10. Text from a string-typed tank_id would need parsing before it fits
    /// here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tank_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tank_id
    {
      get { return _tank_id; }
      set { _tank_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_CHAT")]
  public partial class TSM_CHALLENGE_CHAT : global::ProtoBuf.IExtensible
  {
    public TSM_CHALLENGE_CHAT() {}

    /// <summary>
    /// Chat content in field 1, then player_name in field 2 and vip in field 3. Each is omitted
    /// when it holds its default.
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
    /// Sender's display name as UTF-8. Nothing in the class limits its length.
    /// </summary>
    private string _player_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_name
    {
      get { return _player_name; }
      set { _player_name = value; }
    }
    /// <summary>
    /// Field 3, tag 0x18; a vip of 0 is not transmitted.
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_CONFIRM_DEST")]
  public partial class TSM_CHALLENGE_CONFIRM_DEST : global::ProtoBuf.IExtensible
  {
    public TSM_CHALLENGE_CONFIRM_DEST() {}

    /// <summary>
    /// A single optional player id. "" encodes to an empty message.
    /// </summary>
    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_CONFIRM_SOUR")]
  public partial class TSM_CHALLENGE_CONFIRM_SOUR : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no fields, so an instance normally serializes to an empty payload. Only unknown
    /// fields captured in extensionObject would add bytes.
    /// </summary>
    public TSM_CHALLENGE_CONFIRM_SOUR() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_CREATE_REPLY")]
  public partial class TSM_CHALLENGE_CREATE_REPLY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field-less message like TSM_CHALLENGE_CONFIRM_SOUR: the message type alone carries the
    /// information, and any undeclared fields are kept for re-serialization.
    /// </summary>
    public TSM_CHALLENGE_CREATE_REPLY() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_LEACHER_CHANGE")]
  public partial class TSM_CHALLENGE_LEACHER_CHANGE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds one player id, omitted on the wire when "".
    /// </summary>
    public TSM_CHALLENGE_LEACHER_CHANGE() {}

    /// <summary>
    /// The only content of this message. An absent value reads as "", not null.
    /// </summary>
    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_ROOM_ADD_PLAYER")]
  public partial class TSM_CHALLENGE_ROOM_ADD_PLAYER : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries a batch of ROOM_PLAYER entries in one list and no other fields.
    /// </summary>
    public TSM_CHALLENGE_ROOM_ADD_PLAYER() {}

    /// <summary>
    /// Readonly and created up front, so players is never null. Decoding into a reused instance
    /// appends the new players after any existing ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CHALLENGE_ROOM.ROOM_PLAYER> _players = new global::System.Collections.Generic.List<global::PROTO_CHALLENGE_ROOM.ROOM_PLAYER>();
    /// <summary>
    /// Repeated embedded message in field 1. Each ROOM_PLAYER is written with tag 0x0A, then its
    /// encoded length, then its bytes; an empty list produces nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CHALLENGE_ROOM.ROOM_PLAYER> players
    {
      get { return _players; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_ROOM_GO_REPLY")]
  public partial class TSM_CHALLENGE_ROOM_GO_REPLY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No declared fields; serializes to an empty payload apart from any preserved extension data.
    /// </summary>
    public TSM_CHALLENGE_ROOM_GO_REPLY() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_ROOM_INFO")]
  public partial class TSM_CHALLENGE_ROOM_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Combines a map id with the full player list for a room.
    /// </summary>
    public TSM_CHALLENGE_ROOM_INFO() {}

    private uint _map_id = default(uint);
    /// <summary>
    /// Field 1 varint, omitted when 0, so map 0 and a missing map both read back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    /// <summary>
    /// Same readonly-list behaviour as in TSM_CHALLENGE_ROOM_ADD_PLAYER: the list always exists and
    /// decoding appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CHALLENGE_ROOM.ROOM_PLAYER> _players = new global::System.Collections.Generic.List<global::PROTO_CHALLENGE_ROOM.ROOM_PLAYER>();
    /// <summary>
    /// Field 2 here, so each ROOM_PLAYER entry starts with tag (2 &lt;&lt; 3) | 2 = 0x12. The same
    /// list sits at field 1 in TSM_CHALLENGE_ROOM_ADD_PLAYER.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CHALLENGE_ROOM.ROOM_PLAYER> players
    {
      get { return _players; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_ROOM_INVITE")]
  public partial class TSM_CHALLENGE_ROOM_INVITE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Player id plus room id, both optional and omitted at their defaults.
    /// </summary>
    public TSM_CHALLENGE_ROOM_INVITE() {}

    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// Field 2 varint, tag 0x10. Room 0 cannot be told apart from an absent room id.
    /// </summary>
    private uint _room_id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint room_id
    {
      get { return _room_id; }
      set { _room_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_ROOM_KICK_REPLY")]
  public partial class TSM_CHALLENGE_ROOM_KICK_REPLY : global::ProtoBuf.IExtensible
  {
    public TSM_CHALLENGE_ROOM_KICK_REPLY() {}

    /// <summary>
    /// Names the kicked player. An empty id sends no bytes.
    /// </summary>
    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_ROOM_QUIT_REPLY")]
  public partial class TSM_CHALLENGE_ROOM_QUIT_REPLY : global::ProtoBuf.IExtensible
  {
    public TSM_CHALLENGE_ROOM_QUIT_REPLY() {}

    /// <summary>
    /// Names the player who left. It has the same single-field layout as the kick reply but is a
    /// distinct message type.
    /// </summary>
    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_ROOM_READY_REPLY")]
  public partial class TSM_CHALLENGE_ROOM_READY_REPLY : global::ProtoBuf.IExtensible
  {
    public TSM_CHALLENGE_ROOM_READY_REPLY() {}

    /// <summary>
    /// Player id in field 1 with a uint state in field 2. Unlike TCM_CHALLENGE_ROOM_READY.state,
    /// the state here is optional.
    /// </summary>
    private string _player_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// A state of 0 is not written, and a missing state decodes to 0.
    /// </summary>
    private uint _state = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint state
    {
      get { return _state; }
      set { _state = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same extension hook as in every message here: unknown fields from the peer survive a decode
    /// and re-encode cycle through extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
