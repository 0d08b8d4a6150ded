// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ROULETTE
{
  /// <summary>
  /// The numbers, not the names, are what go on the wire as varints. TYPE_CREDIT = 0 is also the
  /// value any unset field of this type holds.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CONSUME_TYPE")]
  public enum CONSUME_TYPE
  {
    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_CREDIT")]
    TYPE_CREDIT = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_DIAMOND")]
    TYPE_DIAMOND = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_GOLD")]
    TYPE_GOLD = 2
  }

  /// <summary>
  /// Six values, 0 to 5. EROULETTE_LUCK is 0, so it is the value TCM_ROULETTE falls back to.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ERouletteType")]
  public enum ERouletteType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"EROULETTE_LUCK")]
    EROULETTE_LUCK = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"ERT_ALL")]
    ERT_ALL = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"ERouletteType_Diamond")]
    ERouletteType_Diamond = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"ERouletteType_Gold")]
    ERouletteType_Gold = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"ERouletteType_Silver")]
    ERouletteType_Silver = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"ROULETTETYPE_GLOBAL")]
    ROULETTETYPE_GLOBAL = 5
  }

  /// <summary>
  /// Re-exports three TankUnity.GameMessageEvent members as int constants. Because they are const,
  /// the enum's numeric values are baked into each use site at compile time.
  /// </summary>
  public static class GCSMessageID
  {
    /// <summary>
    /// The cast is allowed in a const because enum members are compile-time constants; this id
    /// equals the numeric value of UI_Lottery_imglist.
    /// </summary>
    public const int MSG_BROADCAST_IMGLIST = (int)global::TankUnity.GameMessageEvent.UI_Lottery_imglist;
    /// <summary>
    /// Equals the numeric value of UI_Lottery_Close.
    /// </summary>
    public const int MSG_CLOSE_IMGLIST = (int)global::TankUnity.GameMessageEvent.UI_Lottery_Close;
    /// <summary>
    /// Equals the numeric value of UI_Lottery_Refresh.
    /// </summary>
    public const int MSG_SHAKE_COIN_SUCC = (int)global::TankUnity.GameMessageEvent.UI_Lottery_Refresh;
  }

  /// <summary>
  /// Holds a single integer constant.
  /// </summary>
  public static class LOTTERY_TURRERID
  {
    /// <summary>
    /// Being const, the value is copied into every use site when they compile.
    /// </summary>
    public const int TURRET_SUM = 12;
  }

  /// <summary>
  /// Has a single member; protobuf-net writes its numeric value, not its name.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ProtocolCmd")]
  public enum ProtocolCmd
  {
    [global::ProtoBuf.ProtoEnum(Name=@"ROULETTE_CMD")]
    ROULETTE_CMD = 66
  }

  /// <summary>
  /// RT_SILVER is 0, which is the default eConsumeType of TSM_ROULETTE and therefore the value seen
  /// when that field is absent.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ROULETTE_CONSUME_TYPE")]
  public enum ROULETTE_CONSUME_TYPE
  {
    [global::ProtoBuf.ProtoEnum(Name=@"RT_SILVER")]
    RT_SILVER = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"RT_GOLD")]
    RT_GOLD = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"RT_ITEM")]
    RT_ITEM = 2
  }

  /// <summary>
  /// ROULETTE_LT_SILVER is 0 and is the default of TSM_ROULETTE.eRouletteType. These numbers differ
  /// from ERouletteType's, where gold is 3 rather than 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ROULETTE_TYPE")]
  public enum ROULETTE_TYPE
  {
    [global::ProtoBuf.ProtoEnum(Name=@"ROULETTE_LT_SILVER")]
    ROULETTE_LT_SILVER = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"ROULETTE_LT_GOLD")]
    ROULETTE_LT_GOLD = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"ROULETTE_LT_ITEM")]
    ROULETTE_LT_ITEM = 2
  }

  /// <summary>
  /// The values are 1, 2, 4 and 5; no member is numbered 3. A 3 has no named member, so code that
  /// walks the values by range would hit an unnamed value.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RouletteCmd")]
  public enum RouletteCmd
  {
    [global::ProtoBuf.ProtoEnum(Name=@"TCMD_ROULETTE")]
    TCMD_ROULETTE = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"TCMD_START")]
    TCMD_START = 2,

    /// <summary>
    /// This member is numbered 4 rather than 3.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TCMD_START10")]
    TCMD_START10 = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"TCMD_REFRESH")]
    TCMD_REFRESH = 5
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_REFRESH")]
  public partial class TCM_REFRESH : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries only the reserve field.
    /// </summary>
    public TCM_REFRESH() {}

    // required, so the request is never an empty body (NetPackSender sends none)
    private uint _reserve = default(uint);
    /// <summary>
    /// With IsRequired, the value is written even when it is 0, giving a two-byte body: tag byte
    /// 0x08 ((1 &lt;&lt; 3) | varint wire type 0) followed by varint 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reserve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reserve
    {
      get { return _reserve; }
      set { _reserve = value; }
    }
    /// <summary>
    /// Any extra fields that arrive with this request are kept here rather than discarded.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ROULETTE")]
  public partial class TCM_ROULETTE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Selects a roulette by ERouletteType.
    /// </summary>
    public TCM_ROULETTE() {}

    /// <summary>
    /// etype starts as EROULETTE_LUCK (0), so a request built without setting it asks for that
    /// type.
    /// </summary>
    private global::PROTO_ROULETTE.ERouletteType _etype = global::PROTO_ROULETTE.ERouletteType.EROULETTE_LUCK;
    /// <summary>
    /// Because the field is required, etype is written even at EROULETTE_LUCK, so the body is
    /// always at least 08 00. For example, ERouletteType_Gold (3) encodes as 08 03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"etype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::PROTO_ROULETTE.ERouletteType.EROULETTE_LUCK)]
    public global::PROTO_ROULETTE.ERouletteType etype
    {
      get { return _etype; }
      set { _etype = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_START")]
  public partial class TCM_START : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has the same single required field as TCM_REFRESH, so the two encode to identical bytes for
    /// equal reserve values.
    /// </summary>
    public TCM_START() {}

    // required, so the request is never an empty body (NetPackSender sends none)
    private uint _reserve = default(uint);
    /// <summary>
    /// A reserve of 0 still produces 08 00, and a reserve of 200 produces 08 C8 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reserve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reserve
    {
      get { return _reserve; }
      set { _reserve = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_START10")]
  public partial class TCM_START10 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has the same layout again; only the type tells it apart from TCM_START on the wire.
    /// </summary>
    public TCM_START10() {}

    // required, so the request is never an empty body (NetPackSender sends none)
    private uint _reserve = default(uint);
    /// <summary>
    /// Required, so this field is written even when it holds 0, just like the other reserve fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reserve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reserve
    {
      get { return _reserve; }
      set { _reserve = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCountLimit")]
  public partial class TCountLimit : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs a current count with a maximum.
    /// </summary>
    public TCountLimit() {}

    private uint _count = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// Nothing here enforces count &lt;= max_count. Both are independent uints, and each is 0 when
    /// absent.
    /// </summary>
    private uint _max_count = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_count
    {
      get { return _max_count; }
      set { _max_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TFirstShoot")]
  public partial class TFirstShoot : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two unsigned fields, both optional and both 0 when absent.
    /// </summary>
    public TFirstShoot() {}

    private uint _type = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private uint _value = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint value
    {
      // value on the right is the implicit setter parameter, not the property, which it shadows.
      get { return _value; }
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TFreeTimes")]
  public partial class TFreeTimes : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two unsigned counters, give and vip, each dropped from the wire at 0.
    /// </summary>
    public TFreeTimes() {}

    private uint _give = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"give", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint give
    {
      get { return _give; }
      set { _give = value; }
    }
    private uint _vip = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TRouletteItem")]
  public partial class TRouletteItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Describes one roulette entry: a flag, a count and an item id.
    /// </summary>
    public TRouletteItem() {}

    /// <summary>
    /// true is written as tag byte 08 followed by 01. false equals the DefaultValue and is left
    /// out, so an absent flag reads as false.
    /// </summary>
    private bool _brare = false;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"brare", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool brare
    {
      get { return _brare; }
      set { _brare = value; }
    }
    private uint _count = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// stditemid is the third tag; an id of 0 is indistinguishable from a missing one.
    /// </summary>
    private uint _stditemid = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stditemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stditemid
    {
      get { return _stditemid; }
      set { _stditemid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FIRST_SHOOT")]
  public partial class TSM_FIRST_SHOOT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Three optional TFirstShoot sub-messages that are null when absent, so readers must
    /// null-check each before using type or value.
    /// </summary>
    public TSM_FIRST_SHOOT() {}

    /// <summary>
    /// If the same tag arrives twice, protobuf-net merges the second into the instance created for
    /// the first instead of replacing it.
    /// </summary>
    private global::PROTO_ROULETTE.TFirstShoot _first_shoot1 = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"first_shoot1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TFirstShoot first_shoot1
    {
      get { return _first_shoot1; }
      set { _first_shoot1 = value; }
    }
    private global::PROTO_ROULETTE.TFirstShoot _first_shoot2 = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"first_shoot2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TFirstShoot first_shoot2
    {
      get { return _first_shoot2; }
      set { _first_shoot2 = value; }
    }
    private global::PROTO_ROULETTE.TFirstShoot _first_shoot3 = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"first_shoot3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TFirstShoot first_shoot3
    {
      get { return _first_shoot3; }
      set { _first_shoot3 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_FREETIMES")]
  public partial class TSM_FREETIMES : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nine independent TFreeTimes slots under tags 1 to 9, each null when absent. A slot that is
    /// present but has both counters 0 decodes as a non-null TFreeTimes with give and vip 0, which
    /// differs from null.
    /// </summary>
    public TSM_FREETIMES() {}

    private global::PROTO_ROULETTE.TFreeTimes _freetimes1 = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"freetimes1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TFreeTimes freetimes1
    {
      get { return _freetimes1; }
      set { _freetimes1 = value; }
    }
    /// <summary>
    /// This is tag 2, placed between freetimes1 (1) and freetimes2 (3), so the tags interleave the
    /// two kinds of slot.
    /// </summary>
    private global::PROTO_ROULETTE.TFreeTimes _freetimes1_10 = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"freetimes1_10", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TFreeTimes freetimes1_10
    {
      get { return _freetimes1_10; }
      set { _freetimes1_10 = value; }
    }
    private global::PROTO_ROULETTE.TFreeTimes _freetimes2 = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"freetimes2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TFreeTimes freetimes2
    {
      get { return _freetimes2; }
      set { _freetimes2 = value; }
    }
    private global::PROTO_ROULETTE.TFreeTimes _freetimes2_10 = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"freetimes2_10", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TFreeTimes freetimes2_10
    {
      get { return _freetimes2_10; }
      set { _freetimes2_10 = value; }
    }
    private global::PROTO_ROULETTE.TFreeTimes _freetimes3 = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"freetimes3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TFreeTimes freetimes3
    {
      get { return _freetimes3; }
      set { _freetimes3 = value; }
    }
    private global::PROTO_ROULETTE.TFreeTimes _freetimes3_10 = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"freetimes3_10", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TFreeTimes freetimes3_10
    {
      get { return _freetimes3_10; }
      set { _freetimes3_10 = value; }
    }
    /// <summary>
    /// The refresh slots use tags 7 to 9 but reuse the TFreeTimes type, so they carry the same give
    /// and vip pair.
    /// </summary>
    private global::PROTO_ROULETTE.TFreeTimes _refresh1 = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"refresh1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TFreeTimes refresh1
    {
      get { return _refresh1; }
      set { _refresh1 = value; }
    }
    private global::PROTO_ROULETTE.TFreeTimes _refresh2 = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"refresh2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TFreeTimes refresh2
    {
      get { return _refresh2; }
      set { _refresh2 = value; }
    }
    private global::PROTO_ROULETTE.TFreeTimes _refresh3 = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"refresh3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TFreeTimes refresh3
    {
      get { return _refresh3; }
      set { _refresh3 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_IMGLIST")]
  public partial class TSM_IMGLIST : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wraps a repeated list of unsigned values.
    /// </summary>
    public TSM_IMGLIST() {}

    /// <summary>
    /// Without IsPacked, each element is written with its own tag byte; for example, [3, 7] becomes
    /// 08 03 08 07. Order is preserved on decode.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _imglist = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"imglist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> imglist
    {
      get { return _imglist; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_LIMIT")]
  public partial class TSM_LIMIT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Three optional TCountLimit slots, each null when missing.
    /// </summary>
    public TSM_LIMIT() {}

    private global::PROTO_ROULETTE.TCountLimit _CountLimit1 = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CountLimit1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TCountLimit CountLimit1
    {
      get { return _CountLimit1; }
      set { _CountLimit1 = value; }
    }
    private global::PROTO_ROULETTE.TCountLimit _CountLimit2 = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CountLimit2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TCountLimit CountLimit2
    {
      get { return _CountLimit2; }
      set { _CountLimit2 = value; }
    }
    private global::PROTO_ROULETTE.TCountLimit _CountLimit3 = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CountLimit3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ROULETTE.TCountLimit CountLimit3
    {
      get { return _CountLimit3; }
      set { _CountLimit3 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_REWARDS")]
  public partial class TSM_REWARDS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no fields, so any rewards data present in the body is reachable only through the
    /// extension store.
    /// </summary>
    public TSM_REWARDS() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROULETTE")]
  public partial class TSM_ROULETTE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Seven fields describing a roulette, including a repeated item list.
    /// </summary>
    public TSM_ROULETTE() {}

    /// <summary>
    /// Unlike the other counts, ConsumeItemId is a signed int, so a negative id is allowed but
    /// costs ten varint bytes.
    /// </summary>
    private int _ConsumeItemId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ConsumeItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ConsumeItemId
    {
      get { return _ConsumeItemId; }
      set { _ConsumeItemId = value; }
    }
    private uint _ConsumeItemNum = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ConsumeItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ConsumeItemNum
    {
      get { return _ConsumeItemNum; }
      set { _ConsumeItemNum = value; }
    }
    /// <summary>
    /// Travels separately from ConsumeItemNum under tag 3; each defaults to 0 independently.
    /// </summary>
    private uint _ConsumeItemNum10 = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ConsumeItemNum10", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ConsumeItemNum10
    {
      get { return _ConsumeItemNum10; }
      set { _ConsumeItemNum10 = value; }
    }
    /// <summary>
    /// Omitted on the wire whenever it equals RT_SILVER, so a decoded TSM_ROULETTE reports
    /// RT_SILVER both when the sender chose it and when the field was absent.
    /// </summary>
    private global::PROTO_ROULETTE.ROULETTE_CONSUME_TYPE _eConsumeType = global::PROTO_ROULETTE.ROULETTE_CONSUME_TYPE.RT_SILVER;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"eConsumeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::PROTO_ROULETTE.ROULETTE_CONSUME_TYPE.RT_SILVER)]
    public global::PROTO_ROULETTE.ROULETTE_CONSUME_TYPE eConsumeType
    {
      get { return _eConsumeType; }
      set { _eConsumeType = value; }
    }
    /// <summary>
    /// This uses ROULETTE_TYPE, not the ERouletteType that TCM_ROULETTE.etype takes. Gold is 1 here
    /// but 3 there, so a direct cast between them maps to a different member.
    /// </summary>
    private global::PROTO_ROULETTE.ROULETTE_TYPE _eRouletteType = global::PROTO_ROULETTE.ROULETTE_TYPE.ROULETTE_LT_SILVER;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"eRouletteType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::PROTO_ROULETTE.ROULETTE_TYPE.ROULETTE_LT_SILVER)]
    public global::PROTO_ROULETTE.ROULETTE_TYPE eRouletteType
    {
      get { return _eRouletteType; }
      set { _eRouletteType = value; }
    }
    /// <summary>
    /// Items keep wire order and append on decode, so a reused instance accumulates items from
    /// every decode.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ROULETTE.TRouletteItem> _Items = new global::System.Collections.Generic.List<global::PROTO_ROULETTE.TRouletteItem>();
    [global::ProtoBuf.ProtoMember(6, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ROULETTE.TRouletteItem> Items
    {
      get { return _Items; }
    }
    /// <summary>
    /// RefreshConsume is 0 when the field is absent.
    /// </summary>
    private uint _RefreshConsume = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"RefreshConsume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint RefreshConsume
    {
      get { return _RefreshConsume; }
      set { _RefreshConsume = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_STOPPOS")]
  public partial class TSM_STOPPOS : global::ProtoBuf.IExtensible
  {
    public TSM_STOPPOS() {}

    /// <summary>
    /// pos is 0 when absent, so a reader cannot tell slot 0 from a missing value.
    /// </summary>
    private uint _pos = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_STOPPOS10")]
  public partial class TSM_STOPPOS10 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries a list of positions rather than TSM_STOPPOS's single pos.
    /// </summary>
    public TSM_STOPPOS10() {}

    /// <summary>
    /// Not packed, so each position costs its own tag byte plus varint. Entries stay in the order
    /// sent, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _poss = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"poss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> poss
    {
      get { return _poss; }
    }
    /// <summary>
    /// Unknown fields on this message are kept here after decoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
