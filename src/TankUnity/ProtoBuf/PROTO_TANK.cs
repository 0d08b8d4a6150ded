// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_TANK
{
  /// <summary>
  /// The enum goes on the wire as a varint of its number, not as text. The Name arguments only keep
  /// the contract names fixed if the C# identifiers change. Renaming the member leaves the bytes
  /// the same, but changing 101 changes what both sides exchange.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PROTO_ARENA_COMMAND")]
  public enum PROTO_ARENA_COMMAND
  {
    /// <summary>
    /// 101 is below 128, so as a field value it fits in the single varint byte 0x65. A member
    /// numbered 128 or more would need two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SCS_MATCH_CANCEL_ACK")]
    SCS_MATCH_CANCEL_ACK = 101
  }

  /// <summary>
  /// This enum works the same way as the arena enum: only the number 8 is exchanged, so both peers
  /// must use the same value. The contract name matters only to tools that map between schema text
  /// and this type.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PROTO_TASK_CMD")]
  public enum PROTO_TASK_CMD
  {
    /// <summary>
    /// Eight encodes as the one varint byte 0x08 wherever this enum is used as a field value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TCMTASK_ASSESS")]
    TCMTASK_ASSESS = 8
  }

  /// <summary>
  /// 升阶的本地消息（GameMessageEvent）：打开坦克信息界面的升阶部分（mObj 战车ID），升阶完成后刷新升阶界面。
  /// 发往服务器的升阶请求是 (35, 18) TCM_TANK_EVOLUTION。
  /// </summary>
  public static class Protocol
  {
    /// <summary>
    /// The value is taken from an enum member of another type and cast to int. Because this is a
    /// const, every caller compiles that number into its own code and picks up a change to the enum
    /// member only when rebuilt.
    /// </summary>
    public const int TCM_CHECK_TANK_EVOLUTION = (int)global::TankUnity.ENUM_MobileMessage.EMESSAGE_ID_FRESH_TANKPROP;
    /// <summary>
    /// The number comes from a GameMessageEvent member, so this constant always equals that UI
    /// event's value. Any comparison of message ids against both treats them as the same id.
    /// </summary>
    public const int TCM_TANK_EVOLUTION = (int)global::TankUnity.GameMessageEvent.UI_Evolution_Update;
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_ADD")]
  public partial class TCM_TANK_ADD : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net needs this parameterless constructor to create an instance before it reads
    /// fields from the stream. Any tag missing from the stream keeps the field initializer's value.
    /// </summary>
    public TCM_TANK_ADD() {}

    /// <summary>
    /// The initializer, the DefaultValue attribute and the state of an unsent field are all 0. A
    /// reader therefore cannot tell an explicit 0 from a field that was left out.
    /// </summary>
    private uint _StdTankID = default(uint);
    /// <summary>
    /// Tag 1 with varint wire type gives the key byte 0x08. TwosComplement on a uint is a plain
    /// varint, so 300 becomes 08 AC 02. A value of 0 equals the declared default and is not written
    /// at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"StdTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StdTankID
    {
      get { return _StdTankID; }
      set { _StdTankID = value; }
    }
    /// <summary>
    /// Keeps fields read from the stream whose tags this class does not declare, so they survive a
    /// read followed by a write. The field stays null until something asks for the store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This explicit interface member can only be called through IExtensible. With createIfMissing
    /// false it returns the current store, which may be null. With true it first creates the store
    /// in extensionObject through the ref argument.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_BUY_ORNAMENT")]
  public partial class TCM_TANK_BUY_ORNAMENT : global::ProtoBuf.IExtensible
  {
    public TCM_TANK_BUY_ORNAMENT() {}

    /// <summary>
    /// Zero is the default here as well, so an ExpirationTime of 0 produces no tag-1 bytes.
    /// </summary>
    private uint _ExpirationTime = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ExpirationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ExpirationTime
    {
      get { return _ExpirationTime; }
      set { _ExpirationTime = value; }
    }
    private uint _OrnamentId = default(uint);
    /// <summary>
    /// Tag 2 gives the key byte 0x10. With OrnamentId 5 and the other two fields at 0, the whole
    /// message is just 10 05.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OrnamentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint OrnamentId
    {
      get { return _OrnamentId; }
      set { _OrnamentId = value; }
    }
    private uint _Type = default(uint);
    /// <summary>
    /// Tag 3 gives the key byte 0x18. protobuf-net writes members in tag order, so a fully set
    /// message reads 08 …, 10 …, 18 ….
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_EVOLUTION")]
  public partial class TCM_TANK_EVOLUTION : global::ProtoBuf.IExtensible
  {
    public TCM_TANK_EVOLUTION() {}

    /// <summary>
    /// The empty string is the default, so an empty TankId is not written. The receiver reads back
    /// "", not a separate "missing" state.
    /// </summary>
    private string _TankId = "";
    /// <summary>
    /// With DataFormat.Default a string is length-delimited UTF-8. Tag 1 gives the key 0x0A, so a
    /// TankId of "ab" becomes 0A 02 61 62.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TankId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TankId
    {
      get { return _TankId; }
      set { _TankId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_INTENSIFY")]
  public partial class TCM_TANK_INTENSIFY : global::ProtoBuf.IExtensible
  {
    public TCM_TANK_INTENSIFY() {}

    /// <summary>
    /// The field starts at 0, but unlike the optional fields in this file its value is written
    /// anyway because of IsRequired.
    /// </summary>
    private uint _id = default(uint);
    /// <summary>
    /// IsRequired makes the serializer write tag 1 even when id is 0, as 08 00. A zero here
    /// therefore still reaches the peer as an explicit value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_INTENSIFY_COOLDOWN_RESET")]
  public partial class TCM_TANK_INTENSIFY_COOLDOWN_RESET : global::ProtoBuf.IExtensible
  {
    public TCM_TANK_INTENSIFY_COOLDOWN_RESET() {}

    /// <summary>
    /// Also starts at 0.
    /// </summary>
    private uint _TankType = default(uint);
    /// <summary>
    /// Also required: a reset request always carries tag 1, so a TankType of 0 is sent as 08 00
    /// instead of being dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint TankType
    {
      get { return _TankType; }
      set { _TankType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_INTENSIFY_EXPENSE_ASK")]
  public partial class TCM_TANK_INTENSIFY_EXPENSE_ASK : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// With no declared members this message always serializes to zero bytes. Its meaning comes
    /// only from the fact that it is sent; unknown fields it receives end up in extensionObject.
    /// </summary>
    public TCM_TANK_INTENSIFY_EXPENSE_ASK() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_INTENSIFY_ONEKEY")]
  public partial class TCM_TANK_INTENSIFY_ONEKEY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Also has no members. Every instance encodes to an empty payload, so two requests of this
    /// type cannot differ in content.
    /// </summary>
    public TCM_TANK_INTENSIFY_ONEKEY() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_PARTS_BUY")]
  public partial class TCM_TANK_PARTS_BUY : global::ProtoBuf.IExtensible
  {
    public TCM_TANK_PARTS_BUY() {}

    /// <summary>
    /// PartsID is at tag 1. If PartsID is 0 and TankId is empty, the request encodes to no bytes at
    /// all.
    /// </summary>
    private uint _PartsID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PartsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint PartsID
    {
      get { return _PartsID; }
      set { _PartsID = value; }
    }
    /// <summary>
    /// TankId is at tag 2 with length-delimited wire type, so its key byte is (2 &lt;&lt; 3) | 2 =
    /// 0x12.
    /// </summary>
    private string _TankId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TankId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TankId
    {
      get { return _TankId; }
      set { _TankId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_PARTS_INTENSIFY")]
  public partial class TCM_TANK_PARTS_INTENSIFY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same field layout as TCM_TANK_PARTS_BUY, so equal values produce identical bytes. The bytes
    /// alone do not show which of these messages they are; only the type used for reading decides.
    /// </summary>
    public TCM_TANK_PARTS_INTENSIFY() {}

    private uint _PartsID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PartsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint PartsID
    {
      get { return _PartsID; }
      set { _PartsID = value; }
    }
    /// <summary>
    /// TankId at tag 2 again, with the empty string as its default.
    /// </summary>
    private string _TankId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TankId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TankId
    {
      get { return _TankId; }
      set { _TankId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_PARTS_PUTOFF")]
  public partial class TCM_TANK_PARTS_PUTOFF : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A third message with this PartsID/TankId layout. PartsID 3 with TankId "x" encodes as 08 03
    /// 12 01 78.
    /// </summary>
    public TCM_TANK_PARTS_PUTOFF() {}

    private uint _PartsID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PartsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint PartsID
    {
      get { return _PartsID; }
      set { _PartsID = value; }
    }
    /// <summary>
    /// An unset TankId writes nothing, so the peer gets only the part number.
    /// </summary>
    private string _TankId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TankId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TankId
    {
      get { return _TankId; }
      set { _TankId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_PARTS_PUTON")]
  public partial class TCM_TANK_PARTS_PUTON : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same layout again. Both fields are optional with zero or empty defaults, so a caller must
    /// set both for the peer to receive both.
    /// </summary>
    public TCM_TANK_PARTS_PUTON() {}

    private uint _PartsID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PartsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint PartsID
    {
      get { return _PartsID; }
      set { _PartsID = value; }
    }
    /// <summary>
    /// The empty string here cannot be told apart from a field that was never sent.
    /// </summary>
    private string _TankId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TankId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TankId
    {
      get { return _TankId; }
      set { _TankId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_PARTS_SLOT_BUY")]
  public partial class TCM_TANK_PARTS_SLOT_BUY : global::ProtoBuf.IExtensible
  {
    public TCM_TANK_PARTS_SLOT_BUY() {}

    /// <summary>
    /// A single optional string at tag 1, encoded byte for byte like TCM_TANK_EVOLUTION.
    /// </summary>
    private string _TankId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TankId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TankId
    {
      get { return _TankId; }
      set { _TankId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_REPAIR")]
  public partial class TCM_TANK_REPAIR : global::ProtoBuf.IExtensible
  {
    public TCM_TANK_REPAIR() {}

    /// <summary>
    /// A lone TankId at tag 1 as well. An instance with an empty TankId serializes to nothing.
    /// </summary>
    private string _TankId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TankId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TankId
    {
      get { return _TankId; }
      set { _TankId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_SELECT")]
  public partial class TCM_TANK_SELECT : global::ProtoBuf.IExtensible
  {
    public TCM_TANK_SELECT() {}

    /// <summary>
    /// id is a string at tag 1 here, but a uint at tag 1 in TCM_TANK_INTENSIFY. The wire types
    /// differ (length-delimited versus varint), so the two messages do not decode as each other.
    /// </summary>
    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Position 0 is the default and is left out. Position 2 with an empty id encodes as just 10
    /// 02.
    /// </summary>
    private uint _Position = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_SELECT_COUNT")]
  public partial class TCM_TANK_SELECT_COUNT : global::ProtoBuf.IExtensible
  {
    public TCM_TANK_SELECT_COUNT() {}

    /// <summary>
    /// Starts at 0, but is still written because it is required.
    /// </summary>
    private uint _Silver = default(uint);
    /// <summary>
    /// Silver is required, so the request always carries it as key 08 plus a varint. For example,
    /// 150 is sent as 08 96 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Silver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Silver
    {
      get { return _Silver; }
      set { _Silver = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_SELECT_ORNAMENT")]
  public partial class TCM_TANK_SELECT_ORNAMENT : global::ProtoBuf.IExtensible
  {
    public TCM_TANK_SELECT_ORNAMENT() {}

    /// <summary>
    /// Same tag-1 string id shape as TCM_TANK_SELECT, so an empty id is not sent.
    /// </summary>
    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _OrnamentId = default(uint);
    /// <summary>
    /// OrnamentId at tag 2 uses the same number as in TCM_TANK_BUY_ORNAMENT.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OrnamentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint OrnamentId
    {
      get { return _OrnamentId; }
      set { _OrnamentId = value; }
    }
    private uint _Type = default(uint);
    /// <summary>
    /// Type is a uint here but an int in TCltOrnament. For a non-negative value both produce the
    /// same varint, so such values read back unchanged on either side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TANK_SELL")]
  public partial class TCM_TANK_SELL : global::ProtoBuf.IExtensible
  {
    public TCM_TANK_SELL() {}

    /// <summary>
    /// The sell request carries one optional TankId; an empty one produces no bytes.
    /// </summary>
    private string _TankId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TankId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TankId
    {
      get { return _TankId; }
      set { _TankId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltHotSell")]
  public partial class TCltHotSell : global::ProtoBuf.IExtensible
  {
    public TCltHotSell() {}

    /// <summary>
    /// Status at tag 1 and StdId at tag 2. As an element of TSM_TANK_HOTSELL.HotSells it is read
    /// from inside a length-delimited wrapper.
    /// </summary>
    private uint _Status = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Status
    {
      get { return _Status; }
      set { _Status = value; }
    }
    /// <summary>
    /// StdId 0 is the default and is omitted, so a receiver sees 0 both for "sent as 0" and "not
    /// sent".
    /// </summary>
    private uint _StdId = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"StdId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StdId
    {
      get { return _StdId; }
      set { _StdId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltIntensifyCoolDown")]
  public partial class TCltIntensifyCoolDown : global::ProtoBuf.IExtensible
  {
    public TCltIntensifyCoolDown() {}

    /// <summary>
    /// ExpirationTime at tag 1, an unsigned varint like the other counters in this message.
    /// </summary>
    private uint _ExpirationTime = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ExpirationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ExpirationTime
    {
      get { return _ExpirationTime; }
      set { _ExpirationTime = value; }
    }
    private uint _Gold = default(uint);
    /// <summary>
    /// Gold at tag 2 has the key byte 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Gold
    {
      get { return _Gold; }
      set { _Gold = value; }
    }
    private uint _Slive = default(uint);
    /// <summary>
    /// Slive at tag 3 has the key byte 0x18. All three fields are optional, so an all-zero cooldown
    /// entry is an empty element in the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Slive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Slive
    {
      get { return _Slive; }
      set { _Slive = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltIntensifyInfo")]
  public partial class TCltIntensifyInfo : global::ProtoBuf.IExtensible
  {
    public TCltIntensifyInfo() {}

    /// <summary>
    /// id at tag 1. Unlike TCM_TANK_INTENSIFY.id it is optional, so 0 is omitted here.
    /// </summary>
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _level1 = default(uint);
    /// <summary>
    /// level1 at tag 2 defaults to 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level1
    {
      get { return _level1; }
      set { _level1 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltOrnament")]
  public partial class TCltOrnament : global::ProtoBuf.IExtensible
  {
    public TCltOrnament() {}

    private uint _ExpirationTime = default(uint);
    /// <summary>
    /// ExpirationTime is unsigned here, so it always encodes as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ExpirationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ExpirationTime
    {
      get { return _ExpirationTime; }
      set { _ExpirationTime = value; }
    }
    private uint _ID = default(uint);
    /// <summary>
    /// ID at tag 2 with key byte 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Type = default(int);
    /// <summary>
    /// Type is a signed int with TwosComplement, so a negative value is sign-extended to 64 bits
    /// and takes ten varint bytes. -1 becomes key 18 followed by nine FF bytes and 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltPartsInfo")]
  public partial class TCltPartsInfo : global::ProtoBuf.IExtensible
  {
    public TCltPartsInfo() {}

    private uint _ID = default(uint);
    /// <summary>
    /// ID at tag 1 identifies the part in this record.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private uint _Level = default(uint);
    /// <summary>
    /// Level at tag 2, optional, default 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private uint _LevelUpPrice = default(uint);
    /// <summary>
    /// LevelUpPrice at tag 3, key byte 0x18.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"LevelUpPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint LevelUpPrice
    {
      get { return _LevelUpPrice; }
      set { _LevelUpPrice = value; }
    }
    private int _LevelUpRate = default(int);
    /// <summary>
    /// LevelUpRate is a signed int at tag 4. 50 encodes as 20 32, while any negative value takes
    /// the ten-byte form.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"LevelUpRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int LevelUpRate
    {
      get { return _LevelUpRate; }
      set { _LevelUpRate = value; }
    }
    private bool _Open = false;
    /// <summary>
    /// A bool defaults to false and is then not written. Open = true is sent as 28 01, since (5
    /// &lt;&lt; 3) = 0x28.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Open", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool Open
    {
      get { return _Open; }
      set { _Open = value; }
    }
    private bool _PutOn = false;
    /// <summary>
    /// PutOn at tag 6: true is sent as 30 01 and false is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"PutOn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool PutOn
    {
      get { return _PutOn; }
      set { _PutOn = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltTankInfo")]
  public partial class TCltTankInfo : global::ProtoBuf.IExtensible
  {
    public TCltTankInfo() {}

    private uint _Coating = default(uint);
    /// <summary>
    /// Coating at tag 1 of the per-tank record.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Coating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Coating
    {
      get { return _Coating; }
      set { _Coating = value; }
    }
    private uint _Durable = default(uint);
    /// <summary>
    /// Durable at tag 2 and DurableExpense at tag 3 have the same tags as in
    /// TSM_TANK_DURABLE_UPDATE. That message puts the tank id string at tag 1 instead of Coating.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Durable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Durable
    {
      get { return _Durable; }
      set { _Durable = value; }
    }
    private uint _DurableExpense = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DurableExpense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint DurableExpense
    {
      get { return _DurableExpense; }
      set { _DurableExpense = value; }
    }
    private uint _EvolutionLevel = default(uint);
    /// <summary>
    /// EvolutionLevel at tag 4 with key 0x20. It has the same name and type as tag 2 of
    /// TSM_TANK_EVOLUTION_UPDATE.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"EvolutionLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint EvolutionLevel
    {
      get { return _EvolutionLevel; }
      set { _EvolutionLevel = value; }
    }
    private int _ExpirationTime = default(int);
    /// <summary>
    /// ExpirationTime is signed here, unlike the unsigned one in TCltOrnament, so negative values
    /// take ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ExpirationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ExpirationTime
    {
      get { return _ExpirationTime; }
      set { _ExpirationTime = value; }
    }
    private string _Id = "";
    /// <summary>
    /// Id at tag 6 is length-delimited with key 0x32. It is the same string that the tank requests
    /// in this file send as TankId.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private uint _IntensifyStar = default(uint);
    /// <summary>
    /// IntensifyStar at tag 7 with key 0x38.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"IntensifyStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint IntensifyStar
    {
      get { return _IntensifyStar; }
      set { _IntensifyStar = value; }
    }
    /// <summary>
    /// The readonly field means this list object is never replaced. protobuf-net fills it with Add,
    /// so reading into an instance that already holds parts appends to it. Each element is written
    /// as key 0x42, a length, then the TCltPartsInfo bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TANK.TCltPartsInfo> _Parts = new global::System.Collections.Generic.List<global::PROTO_TANK.TCltPartsInfo>();
    [global::ProtoBuf.ProtoMember(8, Name=@"Parts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TANK.TCltPartsInfo> Parts
    {
      get { return _Parts; }
    }
    private uint _PartsSlot = default(uint);
    /// <summary>
    /// PartsSlot at tag 9 with key 0x48.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"PartsSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint PartsSlot
    {
      get { return _PartsSlot; }
      set { _PartsSlot = value; }
    }
    private uint _StdID = default(uint);
    /// <summary>
    /// StdID at tag 10 with key 0x50. Tags 1 to 10 are all taken, so a new field needs tag 11 or
    /// higher to avoid clashing on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"StdID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StdID
    {
      get { return _StdID; }
      set { _StdID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltTankSelInfo")]
  public partial class TCltTankSelInfo : global::ProtoBuf.IExtensible
  {
    public TCltTankSelInfo() {}

    private string _Id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private uint _Position = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_ADD")]
  public partial class TSM_TANK_ADD : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_ADD() {}

    /// <summary>
    /// The default is null. If tag 1 is absent after reading, Tank stays null, so consumers must
    /// check it first. When set, it is written as 0A, a length, then the nested TCltTankInfo bytes.
    /// </summary>
    private global::PROTO_TANK.TCltTankInfo _Tank = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Tank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_TANK.TCltTankInfo Tank
    {
      get { return _Tank; }
      set { _Tank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_CARPORT_PRICE")]
  public partial class TSM_TANK_CARPORT_PRICE : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_CARPORT_PRICE() {}

    /// <summary>
    /// Repeated TCltCarportPrice at tag 1. An empty list writes nothing, and reading an empty
    /// payload leaves Prices empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TANK.TCltCarportPrice> _Prices = new global::System.Collections.Generic.List<global::PROTO_TANK.TCltCarportPrice>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Prices", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TANK.TCltCarportPrice> Prices
    {
      get { return _Prices; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_DEL")]
  public partial class TSM_TANK_DEL : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_DEL() {}

    /// <summary>
    /// The id of the tank to delete, a string at tag 1. An empty id is omitted.
    /// </summary>
    private string _Id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_DURABLE_UPDATE")]
  public partial class TSM_TANK_DURABLE_UPDATE : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_DURABLE_UPDATE() {}

    private string _Id = "";
    /// <summary>
    /// Id at tag 1 names the tank whose durability fields follow.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private uint _Durable = default(uint);
    /// <summary>
    /// The new Durable at tag 2, optional, so a durability of 0 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Durable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Durable
    {
      get { return _Durable; }
      set { _Durable = value; }
    }
    private uint _DurableExpense = default(uint);
    /// <summary>
    /// DurableExpense at tag 3, also omitted when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DurableExpense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint DurableExpense
    {
      get { return _DurableExpense; }
      set { _DurableExpense = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_EVOLUTION_UPDATE")]
  public partial class TSM_TANK_EVOLUTION_UPDATE : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_EVOLUTION_UPDATE() {}

    private string _TankId = "";
    /// <summary>
    /// TankId at tag 1 names the tank that evolved.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TankId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TankId
    {
      get { return _TankId; }
      set { _TankId = value; }
    }
    private uint _EvolutionLevel = default(uint);
    /// <summary>
    /// The new EvolutionLevel at tag 2. Level 0 is the default and is not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"EvolutionLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint EvolutionLevel
    {
      get { return _EvolutionLevel; }
      set { _EvolutionLevel = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_GOLDTANK_LIST")]
  public partial class TSM_TANK_GOLDTANK_LIST : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_GOLDTANK_LIST() {}

    /// <summary>
    /// Repeated TCltGoldTank at tag 1. The list is created once, so decoding into an existing
    /// instance adds entries to those already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TANK.TCltGoldTank> _GoldTanks = new global::System.Collections.Generic.List<global::PROTO_TANK.TCltGoldTank>();
    [global::ProtoBuf.ProtoMember(1, Name=@"GoldTanks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TANK.TCltGoldTank> GoldTanks
    {
      get { return _GoldTanks; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_HOTSELL")]
  public partial class TSM_TANK_HOTSELL : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_HOTSELL() {}

    /// <summary>
    /// Repeated TCltHotSell at tag 1. Each element is a separate length-delimited record in tag
    /// order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TANK.TCltHotSell> _HotSells = new global::System.Collections.Generic.List<global::PROTO_TANK.TCltHotSell>();
    [global::ProtoBuf.ProtoMember(1, Name=@"HotSells", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TANK.TCltHotSell> HotSells
    {
      get { return _HotSells; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_INTENSIFY")]
  public partial class TSM_TANK_INTENSIFY : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_INTENSIFY() {}

    /// <summary>
    /// Repeated TCltIntensifyInfo at tag 1. An empty list is sent as an empty message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TANK.TCltIntensifyInfo> _Intensifys = new global::System.Collections.Generic.List<global::PROTO_TANK.TCltIntensifyInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Intensifys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TANK.TCltIntensifyInfo> Intensifys
    {
      get { return _Intensifys; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_INTENSIFY_COOLDOWN")]
  public partial class TSM_TANK_INTENSIFY_COOLDOWN : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_INTENSIFY_COOLDOWN() {}

    /// <summary>
    /// Repeated TCltIntensifyCoolDown at tag 1, with each cooldown as its own nested record.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TANK.TCltIntensifyCoolDown> _CoolDowns = new global::System.Collections.Generic.List<global::PROTO_TANK.TCltIntensifyCoolDown>();
    [global::ProtoBuf.ProtoMember(1, Name=@"CoolDowns", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TANK.TCltIntensifyCoolDown> CoolDowns
    {
      get { return _CoolDowns; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_INTENSIFY_EXPENSE")]
  public partial class TSM_TANK_INTENSIFY_EXPENSE : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_INTENSIFY_EXPENSE() {}

    /// <summary>
    /// Expense at tag 1, optional, so a zero expense gives an empty payload.
    /// </summary>
    private uint _Expense = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Expense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Expense
    {
      get { return _Expense; }
      set { _Expense = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_INTENSIFY_STAR")]
  public partial class TSM_TANK_INTENSIFY_STAR : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_INTENSIFY_STAR() {}

    /// <summary>
    /// This message declares no members, so it always encodes to zero bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_INTENSIFY_UPDATE")]
  public partial class TSM_TANK_INTENSIFY_UPDATE : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_INTENSIFY_UPDATE() {}

    /// <summary>
    /// A single nested TCltIntensifyInfo at tag 1. It is null when absent, so a reader must check
    /// it before use.
    /// </summary>
    private global::PROTO_TANK.TCltIntensifyInfo _Intensify = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Intensify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_TANK.TCltIntensifyInfo Intensify
    {
      get { return _Intensify; }
      set { _Intensify = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_LIST")]
  public partial class TSM_TANK_LIST : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_LIST() {}

    /// <summary>
    /// Repeated TCltTankInfo at tag 1. Each tank, with its own nested Parts list, is one
    /// length-delimited element.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TANK.TCltTankInfo> _Tanks = new global::System.Collections.Generic.List<global::PROTO_TANK.TCltTankInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Tanks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TANK.TCltTankInfo> Tanks
    {
      get { return _Tanks; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_ORNAMENT_ADD")]
  public partial class TSM_TANK_ORNAMENT_ADD : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_ORNAMENT_ADD() {}

    /// <summary>
    /// A nested TCltOrnament at tag 1, null when the message carries none.
    /// </summary>
    private global::PROTO_TANK.TCltOrnament _Ornament = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Ornament", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_TANK.TCltOrnament Ornament
    {
      get { return _Ornament; }
      set { _Ornament = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_ORNAMENT_DEL")]
  public partial class TSM_TANK_ORNAMENT_DEL : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_ORNAMENT_DEL() {}

    private uint _ID = default(uint);
    /// <summary>
    /// ID at tag 1 selects the ornament to remove.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Type = default(int);
    /// <summary>
    /// Type is a signed int at tag 2, while in TCltOrnament the same name is at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_ORNAMENT_LIST")]
  public partial class TSM_TANK_ORNAMENT_LIST : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_ORNAMENT_LIST() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_TANK.TCltOrnament> _Ornaments = new global::System.Collections.Generic.List<global::PROTO_TANK.TCltOrnament>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Ornaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TANK.TCltOrnament> Ornaments
    {
      get { return _Ornaments; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_ORNAMENT_UPDATE")]
  public partial class TSM_TANK_ORNAMENT_UPDATE : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_ORNAMENT_UPDATE() {}

    private string _id = "";
    /// <summary>
    /// id is a string at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _Ornament = default(uint);
    /// <summary>
    /// Ornament is a plain uint at tag 2 here, not a nested TCltOrnament as in
    /// TSM_TANK_ORNAMENT_ADD.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Ornament", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Ornament
    {
      get { return _Ornament; }
      set { _Ornament = value; }
    }
    private int _Type = default(int);
    /// <summary>
    /// Type at tag 3 is a signed int. A negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_PARTS_CHG")]
  public partial class TSM_TANK_PARTS_CHG : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_PARTS_CHG() {}

    private global::PROTO_TANK.TCltPartsInfo _Parts = null;
    /// <summary>
    /// A single nested TCltPartsInfo at tag 1, null when absent. A reader must check it before
    /// taking its ID or Level.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Parts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_TANK.TCltPartsInfo Parts
    {
      get { return _Parts; }
      set { _Parts = value; }
    }
    private string _TankId = "";
    /// <summary>
    /// TankId at tag 2 names the tank that the part record belongs to.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TankId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TankId
    {
      get { return _TankId; }
      set { _TankId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_PARTS_SLOT_COUNT")]
  public partial class TSM_TANK_PARTS_SLOT_COUNT : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_PARTS_SLOT_COUNT() {}

    private string _TankId = "";
    /// <summary>
    /// TankId at tag 1 names the tank.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TankId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TankId
    {
      get { return _TankId; }
      set { _TankId = value; }
    }
    private uint _PartsSlot = default(uint);
    /// <summary>
    /// The PartsSlot count at tag 2 uses the same type as tag 9 of TCltTankInfo.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"PartsSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint PartsSlot
    {
      get { return _PartsSlot; }
      set { _PartsSlot = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_PARTS_SLOT_PRICE")]
  public partial class TSM_TANK_PARTS_SLOT_PRICE : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_PARTS_SLOT_PRICE() {}

    /// <summary>
    /// No members are declared, so an instance carries only any unknown fields kept in
    /// extensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_SELECT")]
  public partial class TSM_TANK_SELECT : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_SELECT() {}

    /// <summary>
    /// Repeated TCltTankSelInfo at tag 1. Each element pairs a tank id with a Position.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TANK.TCltTankSelInfo> _SelTanks = new global::System.Collections.Generic.List<global::PROTO_TANK.TCltTankSelInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"SelTanks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TANK.TCltTankSelInfo> SelTanks
    {
      get { return _SelTanks; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_SELECT_APPEND")]
  public partial class TSM_TANK_SELECT_APPEND : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_SELECT_APPEND() {}

    private global::PROTO_TANK.TCltTankSelInfo _tank1 = null;
    /// <summary>
    /// A single nested TCltTankSelInfo at tag 1, null when absent. It uses the same record shape as
    /// the SelTanks elements.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tank1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_TANK.TCltTankSelInfo tank1
    {
      get { return _tank1; }
      set { _tank1 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_SELECT_COUNT")]
  public partial class TSM_TANK_SELECT_COUNT : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_SELECT_COUNT() {}

    private uint _Count = default(uint);
    /// <summary>
    /// Count at tag 1, optional, so a count of 0 comes through as an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Count
    {
      get { return _Count; }
      set { _Count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TANK_SELECT_REMOVE")]
  public partial class TSM_TANK_SELECT_REMOVE : global::ProtoBuf.IExtensible
  {
    public TSM_TANK_SELECT_REMOVE() {}

    private string _Id = "";
    /// <summary>
    /// Id at tag 1, a string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltGoldTank")]
  public partial class TCltGoldTank : global::ProtoBuf.IExtensible
  {
    public TCltGoldTank() {}

    private uint _stdTankID = default(uint);
    /// <summary>
    /// stdTankID at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stdTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stdTankID
    {
      get { return _stdTankID; }
      set { _stdTankID = value; }
    }
    private uint _Price = default(uint);
    /// <summary>
    /// Price at tag 2 with key byte 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Price
    {
      get { return _Price; }
      set { _Price = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltCarportPrice")]
  public partial class TCltCarportPrice : global::ProtoBuf.IExtensible
  {
    public TCltCarportPrice() {}

    private uint _Index = default(uint);
    /// <summary>
    /// Index at tag 1. An Index of 0 is omitted like any other default, so a reader sees 0 either
    /// way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private uint _PriceS = default(uint);
    /// <summary>
    /// PriceS at tag 2, an unsigned varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"PriceS", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint PriceS
    {
      get { return _PriceS; }
      set { _PriceS = value; }
    }
    private uint _PriceG = default(uint);
    /// <summary>
    /// PriceG at tag 3, with key byte 0x18.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PriceG", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint PriceG
    {
      get { return _PriceG; }
      set { _PriceG = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
