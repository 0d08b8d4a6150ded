// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ARENA_LOGIC
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActSkillUnit")]
  public partial class ActSkillUnit : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each record under tag 1 of TSM_ARENA_ACT_SKILL_INFO is decoded into a fresh instance made
    /// through this constructor.
    /// </summary>
    public ActSkillUnit() {}

    private uint _cd = default(uint);
    /// <summary>
    /// cd and curcd are separate varints at tags 1 and 2. Nothing in this class relates them or
    /// keeps one below the other. cd 5000 encodes as 08 88 27: 5000 splits into the 7-bit groups 8
    /// and 39, sent low group first with the continuation bit set on 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cd
    {
      get { return _cd; }
      set { _cd = value; }
    }
    private uint _curcd = default(uint);
    /// <summary>
    /// curcd uses key 0x10. A curcd of 0 is not written, so a decoder sees 0 whether the value was
    /// 0 or never sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curcd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint curcd
    {
      get { return _curcd; }
      set { _curcd = value; }
    }
    private uint _icon = default(uint);
    /// <summary>
    /// icon, id, index and level follow at tags 3 to 6 (keys 0x18, 0x20, 0x28, 0x30). The similar
    /// names id and index don't collide, because each field is identified by its tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _index = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }
    private uint _level = default(uint);
    /// <summary>
    /// level carries the last tag in this contract. A unit with every field at 0 encodes to an
    /// empty body but still appears as one element of skilllist.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Unknown tags met while decoding a unit are kept here and written back out when it is encoded
    /// again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommodityInfo")]
  public partial class CommodityInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Instances fill BiochemicalCommodity and FederalCommodity of TSM_REPORT_COMMODITYINFOINIT,
    /// one per record received.
    /// </summary>
    public CommodityInfo() {}

    private uint _commodity = default(uint);
    /// <summary>
    /// commodity (tag 1) and currencytype (tag 2) are plain varints. A commodity of 0 is not
    /// written and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commodity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint commodity
    {
      get { return _commodity; }
      set { _commodity = value; }
    }
    private uint _currencytype = default(uint);
    /// <summary>
    /// currencytype is an unrestricted uint, and nothing in this class limits it to a set of
    /// values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currencytype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint currencytype
    {
      get { return _currencytype; }
      set { _currencytype = value; }
    }
    private uint _icon = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private string _name = "";
    /// <summary>
    /// name defaults to "" and is left out when empty. Otherwise it is written as key 0x22, a
    /// byte-count varint, then the UTF-8 bytes. A name of 200 bytes needs a two-byte length prefix,
    /// C8 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _price = default(uint);
    /// <summary>
    /// price 1000 encodes as 28 E8 07. The largest uint, 4294967295, takes five value bytes, the
    /// most a uint varint can need.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint price
    {
      get { return _price; }
      set { _price = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_ATTACK")]
  public partial class TCM_ARENA_ATTACK : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field initializers run as part of this constructor, so indexs is an empty, usable list as
    /// soon as an instance exists, whether built by caller code or by the decoder.
    /// </summary>
    public TCM_ARENA_ATTACK() {}

    /// <summary>
    /// attackType has no initializer but still starts at 0, which equals its DefaultValue, so an
    /// attackType of 0 is left out.
    /// </summary>
    private uint _attackType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attackType
    {
      get { return _attackType; }
      set { _attackType = value; }
    }
    private float _Angle;
    /// <summary>
    /// A FixedSize float always takes four little-endian IEEE-754 bytes after key 0x15, whatever
    /// its magnitude. 90.0f is sent as 15 00 00 B4 42, and 0 is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Angle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float Angle
    {
      get { return _Angle; }
      set { _Angle = value; }
    }
    private global::PROTO_ARENA_LOGIC.TClt3DPosition _Position = null;
    /// <summary>
    /// Position is null by default. A null Position writes nothing and decodes back as null, so
    /// readers have to check it. A non-null Position with all three coordinates at 0 is still sent,
    /// as 1A 00, and decodes as a non-null object, so null and the origin stay distinct on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_LOGIC.TClt3DPosition Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    private int _stdItem;
    /// <summary>
    /// stdItem is a signed int written as a two's-complement varint, so 5 is 20 05. A negative
    /// value is sign-extended to 64 bits, so -1 takes ten value bytes: nine FF then 01. Changing
    /// the DataFormat changes these bytes, so it has to match whatever decodes them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stdItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stdItem
    {
      get { return _stdItem; }
      set { _stdItem = value; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TargetIndexs> _indexs = new global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TargetIndexs>();
    /// <summary>
    /// Each TargetIndexs is its own length-delimited record under key 0x2A, kept in order with
    /// duplicates. One with index 5 costs 2A 02 08 05. One with index 0 still costs 2A 00 and still
    /// counts as an element.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"indexs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TargetIndexs> indexs
    {
      // The same list object is returned on every call and there is no setter, so an outgoing
      // attack is built by adding targets to it.
      get { return _indexs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_ATTACKOK")]
  public partial class TCM_ARENA_ATTACKOK : global::ProtoBuf.IExtensible
  {
    public TCM_ARENA_ATTACKOK() {}

    private uint _attackType;
    /// <summary>
    /// The field names match TCM_ARENA_ATTACK, but the layout differs: stdItem is tag 3 here and
    /// tag 4 there, and Position is tag 4 here and tag 3 there. Bytes made by one type can't be
    /// read with the other, because tag 3 would carry a length-delimited position where a varint is
    /// expected.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attackType
    {
      get { return _attackType; }
      set { _attackType = value; }
    }
    private int _PartIndex;
    /// <summary>
    /// PartIndex is a signed int at tag 2 (key 0x10). Non-negative values cost what a uint would,
    /// while -1 costs ten value bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"PartIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int PartIndex
    {
      get { return _PartIndex; }
      set { _PartIndex = value; }
    }
    private int _stdItem;
    /// <summary>
    /// stdItem at tag 3 uses key 0x18 and the same sign-extended encoding as in TCM_ARENA_ATTACK.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stdItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stdItem
    {
      get { return _stdItem; }
      set { _stdItem = value; }
    }
    private global::PROTO_ARENA_LOGIC.TClt3DPosition _Position = null;
    /// <summary>
    /// A null Position writes nothing, while a non-null origin writes 22 00, so the two decode
    /// differently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_LOGIC.TClt3DPosition Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TargetIndexs> _indexs = new global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TargetIndexs>();
    /// <summary>
    /// Target records go under key 0x2A, one per element, and each is decoded into a new
    /// TargetIndexs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"indexs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TargetIndexs> indexs
    {
      get { return _indexs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_ATTACKSTOP")]
  public partial class TCM_ARENA_ATTACKSTOP : global::ProtoBuf.IExtensible
  {
    public TCM_ARENA_ATTACKSTOP() {}

    private uint _attackType = default(uint);
    /// <summary>
    /// attackType at tag 1 is the same slot as tag 1 of TSM_ARENA_ATTACKSTOP, so this type can read
    /// that message's bytes. The Index that message carries at tag 2 then ends up only in
    /// extensionObject.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attackType
    {
      get { return _attackType; }
      set { _attackType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_BUILD_BROKEN")]
  public partial class TCM_ARENA_BUILD_BROKEN : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This contract has no fields, so its encoded body is always zero bytes, unlike
    /// TSM_ARENA_BUILD_BROKEN, which carries a builds list. Only the type chosen for encoding or
    /// decoding tells it apart from the other empty messages.
    /// </summary>
    public TCM_ARENA_BUILD_BROKEN() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_BUYCOMMODITY")]
  public partial class TCM_ARENA_BUYCOMMODITY : global::ProtoBuf.IExtensible
  {
    public TCM_ARENA_BUYCOMMODITY() {}

    private uint _Commodity = default(uint);
    /// <summary>
    /// Commodity is a tag 1 varint, the same slot as commodity in CommodityInfo; the casing of the
    /// name has no effect on the wire. Commodity 7 is written as 08 07.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Commodity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Commodity
    {
      get { return _Commodity; }
      set { _Commodity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_MOVE")]
  public partial class TCM_ARENA_MOVE : global::ProtoBuf.IExtensible
  {
    public TCM_ARENA_MOVE() {}

    /// <summary>
    /// Destination is null by default and left out when null. A destination of (1, 0, 2) is written
    /// as 0A 0A followed by ten body bytes: 0D 00 00 80 3F for X, nothing for the zero Y, and 1D 00
    /// 00 00 40 for Z.
    /// </summary>
    private global::PROTO_ARENA_LOGIC.TClt3DPosition _Destination = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Destination", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_LOGIC.TClt3DPosition Destination
    {
      get { return _Destination; }
      set { _Destination = value; }
    }
    private float _Orientation;
    /// <summary>
    /// Orientation is a four-byte float under key 0x15, and 0 is left out. A move with a null
    /// Destination and zero Orientation therefore encodes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Orientation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float Orientation
    {
      get { return _Orientation; }
      set { _Orientation = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_MOVE_STOP")]
  public partial class TCM_ARENA_MOVE_STOP : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message carries no fields. It encodes to zero bytes, and any tags decoded into it go to
    /// extensionObject.
    /// </summary>
    public TCM_ARENA_MOVE_STOP() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_MOVE_SYN")]
  public partial class TCM_ARENA_MOVE_SYN : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// It has the same empty shape as TCM_ARENA_MOVE_STOP, so the bytes of the two are identical.
    /// Only the chosen type separates them.
    /// </summary>
    public TCM_ARENA_MOVE_SYN() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_TRIGGER")]
  public partial class TCM_ARENA_TRIGGER : global::ProtoBuf.IExtensible
  {
    public TCM_ARENA_TRIGGER() {}

    private uint _TrapIndex;
    /// <summary>
    /// TrapIndex is a tag 1 varint, the same layout as TSM_ARENA_TRIGGER, so either type reads the
    /// other's bytes unchanged. It has no initializer, starts at 0, and 0 is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TrapIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint TrapIndex
    {
      get { return _TrapIndex; }
      set { _TrapIndex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_TURRET")]
  public partial class TCM_ARENA_TURRET : global::ProtoBuf.IExtensible
  {
    public TCM_ARENA_TURRET() {}

    private float _Angle;
    /// <summary>
    /// Angle is a four-byte float at tag 1 (key 0x0D), so 90.0f is written as 0D 00 00 B4 42. An
    /// Angle of 0 leaves the body empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Angle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float Angle
    {
      get { return _Angle; }
      set { _Angle = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_USEITEM")]
  public partial class TCM_ARENA_USEITEM : global::ProtoBuf.IExtensible
  {
    public TCM_ARENA_USEITEM() {}

    private int _stdItem;
    /// <summary>
    /// stdItem is signed here as in TCM_ARENA_ATTACK but sits at tag 1 (key 0x08). -1 therefore
    /// makes an eleven-byte body: one key byte and ten value bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stdItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stdItem
    {
      get { return _stdItem; }
      set { _stdItem = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_USE_ACT_SKILL")]
  public partial class TCM_ARENA_USE_ACT_SKILL : global::ProtoBuf.IExtensible
  {
    public TCM_ARENA_USE_ACT_SKILL() {}

    private uint _MenberID;
    /// <summary>
    /// MenberID, SkillID and SkillLevel are tags 1 to 3. TSM_ARENA_VIEW_MENBER_SKILL puts MenberID
    /// at tag 2 and SkillID at tag 3, so the two types don't share a layout even though the names
    /// match.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MenberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint MenberID
    {
      get { return _MenberID; }
      set { _MenberID = value; }
    }
    private uint _SkillID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillID
    {
      get { return _SkillID; }
      set { _SkillID = value; }
    }
    private uint _SkillLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SkillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillLevel
    {
      get { return _SkillLevel; }
      set { _SkillLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_VOICE")]
  public partial class TCM_ARENA_VOICE : global::ProtoBuf.IExtensible
  {
    public TCM_ARENA_VOICE() {}

    private uint _flag;
    /// <summary>
    /// flag is a plain varint at tag 1, and 0 is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    private string _voice = "";
    /// <summary>
    /// voice is tag 2 here but tag 3 in TSM_ARENA_VOICE. An empty string is the default and isn't
    /// sent. Otherwise it is written as key 0x12, a length varint, then the UTF-8 bytes, so a
    /// 300-byte voice string costs 1 + 2 + 300 = 303 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string voice
    {
      get { return _voice; }
      set { _voice = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_VOICE_SET")]
  public partial class TCM_ARENA_VOICE_SET : global::ProtoBuf.IExtensible
  {
    public TCM_ARENA_VOICE_SET() {}

    private uint _listen = default(uint);
    /// <summary>
    /// listen is a uint here and an int in TSM_ARENA_VOICE_SET. Both are tag 1 varints, so values
    /// from 0 to int.MaxValue produce the same bytes in either type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"listen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint listen
    {
      get { return _listen; }
      set { _listen = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TClt3DPosition")]
  public partial class TClt3DPosition : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This type is nested as a length-delimited record in many messages. Decoding builds a
    /// separate instance for each nested record it meets.
    /// </summary>
    public TClt3DPosition() {}

    private float _pos_X = default(float);
    /// <summary>
    /// Each coordinate is a fixed four-byte float under its own key (0x0D, 0x15, 0x1D). A
    /// coordinate of exactly 0 isn't written, so a point with all three set costs 15 body bytes and
    /// the origin costs none.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos_X", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float pos_X
    {
      get { return _pos_X; }
      set { _pos_X = value; }
    }
    private float _pos_Y = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos_Y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float pos_Y
    {
      get { return _pos_Y; }
      set { _pos_Y = value; }
    }
    private float _pos_Z = default(float);
    /// <summary>
    /// pos_Z 2.0f is written as 1D 00 00 00 40: its IEEE-754 bits, 0x40000000, in little-endian
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos_Z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float pos_Z
    {
      get { return _pos_Z; }
      set { _pos_Z = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TParts")]
  public partial class TParts : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Elements of TSM_ARENA_APPEAR.parts are decoded into instances made here.
    /// </summary>
    public TParts() {}

    private uint _id = default(uint);
    /// <summary>
    /// id is tag 1 and lv is tag 2. A part with id 12 and lv 0 encodes as just 08 0C.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _lv = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lv
    {
      get { return _lv; }
      set { _lv = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_ACT_SKILL_INFO")]
  public partial class TSM_ARENA_ACT_SKILL_INFO : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_ACT_SKILL_INFO() {}

    /// <summary>
    /// skilllist is a read-only list of skill units under tag 1 (key 0x0A), appended in arrival
    /// order during decoding. An empty list writes nothing and reads back as empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.ActSkillUnit> _skilllist = new global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.ActSkillUnit>();
    [global::ProtoBuf.ProtoMember(1, Name=@"skilllist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.ActSkillUnit> skilllist
    {
      get { return _skilllist; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_AIRRESUPPLY")]
  public partial class TSM_ARENA_AIRRESUPPLY : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_AIRRESUPPLY() {}

    private uint _camp = default(uint);
    /// <summary>
    /// camp is a varint at tag 1, and 0 is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint camp
    {
      get { return _camp; }
      set { _camp = value; }
    }
    private global::PROTO_ARENA_LOGIC.TClt3DPosition _dpos = null;
    /// <summary>
    /// dpos (tag 2, key 0x12) and spos (tag 4, key 0x22) are independent. Either may be null after
    /// decoding, and a null one writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dpos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_LOGIC.TClt3DPosition dpos
    {
      get { return _dpos; }
      set { _dpos = value; }
    }
    private uint _flytime = default(uint);
    /// <summary>
    /// flytime is a uint at tag 3. A value such as 1500 needs two varint bytes: 18 DC 0B.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"flytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint flytime
    {
      get { return _flytime; }
      set { _flytime = value; }
    }
    private global::PROTO_ARENA_LOGIC.TClt3DPosition _spos = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"spos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_LOGIC.TClt3DPosition spos
    {
      get { return _spos; }
      set { _spos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_APPEAR")]
  public partial class TSM_ARENA_APPEAR : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This is the widest message here, with sixteen fields. A decoder fills only the tags it finds
    /// and leaves the rest at the defaults from the field initializers.
    /// </summary>
    public TSM_ARENA_APPEAR() {}

    private uint _Camp = default(uint);
    /// <summary>
    /// Camp, Coating_ID and hp are plain varints at tags 1, 2 and 4. Each is left out when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Camp
    {
      get { return _Camp; }
      set { _Camp = value; }
    }
    private uint _Coating_ID = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Coating_ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Coating_ID
    {
      get { return _Coating_ID; }
      set { _Coating_ID = value; }
    }
    private int _Dead = default(int);
    /// <summary>
    /// Dead is a signed int, so 1 is written as 18 01. A negative value is sign-extended and takes
    /// ten value bytes after key 0x18.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Dead", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Dead
    {
      get { return _Dead; }
      set { _Dead = value; }
    }
    private uint _hp = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hp
    {
      get { return _hp; }
      set { _hp = value; }
    }
    private uint _Index = default(uint);
    /// <summary>
    /// Index at tag 5 uses key 0x28, and IntensifyStar at tag 6 uses key 0x30.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private uint _IntensifyStar = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"IntensifyStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint IntensifyStar
    {
      get { return _IntensifyStar; }
      set { _IntensifyStar = value; }
    }
    private string _Name = "";
    /// <summary>
    /// Name is "" by default, so it is never null after decoding. It is sent only when non-empty,
    /// under key 0x3A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private float _Orientation = default(float);
    /// <summary>
    /// Orientation at tag 8 is a four-byte float under key 0x45.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Orientation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float Orientation
    {
      get { return _Orientation; }
      set { _Orientation = value; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TParts> _parts = new global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TParts>();
    /// <summary>
    /// parts are nested records under key 0x4A and props under key 0x5A. Both lists are read-only
    /// and start empty. Nothing here ties parts.Count to SlotCount.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"parts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TParts> parts
    {
      get { return _parts; }
    }
    private global::PROTO_ARENA_LOGIC.TClt3DPosition _Position = null;
    /// <summary>
    /// Position is tag 10 (key 0x52). A null Position is left out and decodes as null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_LOGIC.TClt3DPosition Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightProp> _props = new global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightProp>();
    /// <summary>
    /// Each TFightProp is decoded by its own contract from the PROTO_ARENA_FIGHTPROP namespace.
    /// This class only nests those records by length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightProp> props
    {
      get { return _props; }
    }
    private uint _Shape_ID = default(uint);
    /// <summary>
    /// Shape_ID, SlotCount and StdTankID are tags 12 to 14 (keys 0x60, 0x68, 0x70).
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"Shape_ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Shape_ID
    {
      get { return _Shape_ID; }
      set { _Shape_ID = value; }
    }
    private uint _SlotCount = default(uint);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"SlotCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SlotCount
    {
      get { return _SlotCount; }
      set { _SlotCount = value; }
    }
    private uint _StdTankID = default(uint);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"StdTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StdTankID
    {
      get { return _StdTankID; }
      set { _StdTankID = value; }
    }
    private string _TeamsName = "";
    /// <summary>
    /// TeamsName at tag 15 is the last tag whose key fits in one byte: (15 &lt;&lt; 3) | 2 = 122 =
    /// 0x7A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"TeamsName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TeamsName
    {
      get { return _TeamsName; }
      set { _TeamsName = value; }
    }
    private uint _VipLevel = default(uint);
    /// <summary>
    /// VipLevel at tag 16 needs a two-byte key, because (16 &lt;&lt; 3) | 0 = 128 no longer fits in
    /// one varint byte. VipLevel 3 is written as 80 01 03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint VipLevel
    {
      get { return _VipLevel; }
      set { _VipLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown tags met while decoding an appearance are kept here and re-emitted when it is
    /// encoded.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_APPEAR_OBJ")]
  public partial class TSM_ARENA_APPEAR_OBJ : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_APPEAR_OBJ() {}

    private uint _Camp = default(uint);
    /// <summary>
    /// Camp, DelayShow, Index and ObjType are varints at tags 1, 2, 3 and 5. Any of them at 0 is
    /// left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Camp
    {
      get { return _Camp; }
      set { _Camp = value; }
    }
    private uint _DelayShow = default(uint);
    /// <summary>
    /// A DelayShow of 0 and a body without tag 2 decode the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"DelayShow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint DelayShow
    {
      get { return _DelayShow; }
      set { _DelayShow = value; }
    }
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private string _Name = "";
    /// <summary>
    /// Name at tag 4 (key 0x22) defaults to "" and is left out when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private uint _ObjType = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ObjType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ObjType
    {
      get { return _ObjType; }
      set { _ObjType = value; }
    }
    private global::PROTO_ARENA_LOGIC.TClt3DPosition _Position = null;
    /// <summary>
    /// Position at tag 6 (key 0x32) stays null unless a record for it arrives.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_LOGIC.TClt3DPosition Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    private uint _StdID = default(uint);
    /// <summary>
    /// StdID at tag 7 uses key 0x38.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"StdID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_ATTACK")]
  public partial class TSM_ARENA_ATTACK : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_ATTACK() {}

    private float _Angle = default(float);
    /// <summary>
    /// Angle comes first here, at tag 1 (key 0x0D), whereas TCM_ARENA_ATTACK carries Angle at tag
    /// 2. The two attack messages are not byte-compatible.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Angle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float Angle
    {
      get { return _Angle; }
      set { _Angle = value; }
    }
    private uint _attackType = default(uint);
    /// <summary>
    /// attackType is tag 2 here (key 0x10).
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attackType
    {
      get { return _attackType; }
      set { _attackType = value; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TargetIndexs> _indexs = new global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TargetIndexs>();
    /// <summary>
    /// indexs is tag 3 (key 0x1A). Each target is its own nested record, with order and duplicates
    /// kept.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"indexs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TargetIndexs> indexs
    {
      get { return _indexs; }
    }
    private global::PROTO_ARENA_LOGIC.TClt3DPosition _Position = null;
    /// <summary>
    /// Position is tag 4 (key 0x22), and a null Position writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_LOGIC.TClt3DPosition Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    private uint _SourceInex = default(uint);
    /// <summary>
    /// SourceInex (tag 5) and TargetInex (tag 7) are single indexes kept apart from the indexs
    /// list. Nothing in this class requires TargetInex to appear in indexs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"SourceInex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SourceInex
    {
      get { return _SourceInex; }
      set { _SourceInex = value; }
    }
    private uint _stdItem = default(uint);
    /// <summary>
    /// stdItem is unsigned here, unlike the signed stdItem of TCM_ARENA_ATTACK. For values from 0
    /// to int.MaxValue both produce the same bytes; 300, for example, is AC 02 in either.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stdItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stdItem
    {
      get { return _stdItem; }
      set { _stdItem = value; }
    }
    private uint _TargetInex = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"TargetInex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint TargetInex
    {
      get { return _TargetInex; }
      set { _TargetInex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_ATTACKDAMAGE")]
  public partial class TSM_ARENA_ATTACKDAMAGE : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_ATTACKDAMAGE() {}

    private uint _Damage = default(uint);
    /// <summary>
    /// Damage is a uint at tag 1, so it carries no sign. Damage 0 is left out and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Damage
    {
      get { return _Damage; }
      set { _Damage = value; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TargetIndexs> _indexs = new global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TargetIndexs>();
    /// <summary>
    /// indexs is tag 2 here (key 0x12), a different tag from the one it has in TSM_ARENA_ATTACK.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"indexs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.TargetIndexs> indexs
    {
      get { return _indexs; }
    }
    private uint _SourceIndex = default(uint);
    /// <summary>
    /// SourceIndex is tag 3 and TargetIndex is tag 4, both plain varints left out at 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SourceIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SourceIndex
    {
      get { return _SourceIndex; }
      set { _SourceIndex = value; }
    }
    private uint _TargetIndex = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TargetIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint TargetIndex
    {
      get { return _TargetIndex; }
      set { _TargetIndex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_ATTACKEFFECT")]
  public partial class TSM_ARENA_ATTACKEFFECT : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_ATTACKEFFECT() {}

    private uint _EffectId = default(uint);
    /// <summary>
    /// EffectId is tag 1 and Index is tag 2, so effect 9 on index 4 is written as 08 09 10 04.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"EffectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint EffectId
    {
      get { return _EffectId; }
      set { _EffectId = value; }
    }
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_ATTACKSTOP")]
  public partial class TSM_ARENA_ATTACKSTOP : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_ATTACKSTOP() {}

    private uint _attackType = default(uint);
    /// <summary>
    /// An Index of 0 isn't written, so an instance with Index 0 has the same bytes as a
    /// TCM_ARENA_ATTACKSTOP with the same attackType.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attackType
    {
      get { return _attackType; }
      set { _attackType = value; }
    }
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_BUILD_BROKEN")]
  public partial class TSM_ARENA_BUILD_BROKEN : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_BUILD_BROKEN() {}

    /// <summary>
    /// builds has no IsPacked setting, so each number is written separately with its own key: [3,
    /// 0, 300] becomes 08 03 08 00 08 AC 02, seven bytes. Zeros inside a list are still written,
    /// unlike a single field equal to its default.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _builds = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"builds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> builds
    {
      // The list is read-only and never null. Decoding appends numbers in arrival order,
      // duplicates included.
      get { return _builds; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_BUYCOMMODITYOK")]
  public partial class TSM_ARENA_BUYCOMMODITYOK : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_BUYCOMMODITYOK() {}

    private string _ArenaID = "";
    /// <summary>
    /// ArenaID is a string at tag 1 (key 0x0A). It is "" by default and left out when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ArenaID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ArenaID
    {
      get { return _ArenaID; }
      set { _ArenaID = value; }
    }
    private int _BufferID = default(int);
    /// <summary>
    /// BufferID is a signed int at tag 2. A negative id is sign-extended to ten value bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BufferID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int BufferID
    {
      get { return _BufferID; }
      set { _BufferID = value; }
    }
    private uint _Camp = default(uint);
    /// <summary>
    /// Camp, Index, Shape_ID and StdTankID sit at tags 3 to 6. TSM_ARENA_MUTATION carries the same
    /// names one tag lower each, so the two layouts differ.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Camp
    {
      get { return _Camp; }
      set { _Camp = value; }
    }
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private uint _Shape_ID = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Shape_ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Shape_ID
    {
      get { return _Shape_ID; }
      set { _Shape_ID = value; }
    }
    private uint _StdTankID = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"StdTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StdTankID
    {
      get { return _StdTankID; }
      set { _StdTankID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_CURRCLIPCAPACITY")]
  public partial class TSM_ARENA_CURRCLIPCAPACITY : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_CURRCLIPCAPACITY() {}

    private uint _num = default(uint);
    /// <summary>
    /// num is a tag 1 varint, so 30 is written as 08 1E. A num of 0 gives an empty body.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint num
    {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_DECHP")]
  public partial class TSM_ARENA_DECHP : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_DECHP() {}

    private uint _Index = default(uint);
    /// <summary>
    /// Index (tag 1) and Value (tag 2) give the same layout as TSM_ARENA_INCHP. Bytes of either
    /// message decode into the other without error, and only the chosen type tells them apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private uint _Value = default(uint);
    /// <summary>
    /// Value is a uint and never carries a sign. 250 is written as 10 FA 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_DIE")]
  public partial class TSM_ARENA_DIE : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_DIE() {}

    private uint _Index = default(uint);
    /// <summary>
    /// Index alone at tag 1 gives the same layout as TSM_ARENA_DISAPPEAR and TSM_ARENA_RELIVE. An
    /// Index of 0 gives an empty body in all three.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_DISAPPEAR")]
  public partial class TSM_ARENA_DISAPPEAR : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_DISAPPEAR() {}

    private uint _Index = default(uint);
    /// <summary>
    /// Index 12 is written as 08 0C. The same bytes decode unchanged as TSM_ARENA_DIE or
    /// TSM_ARENA_RELIVE.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_GOLDRELIVE")]
  public partial class TSM_ARENA_GOLDRELIVE : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_GOLDRELIVE() {}

    private uint _CountDown = default(uint);
    /// <summary>
    /// CountDown, FreeRelive and Gold are tags 1 to 3. With all three at 0 the body is empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint CountDown
    {
      get { return _CountDown; }
      set { _CountDown = value; }
    }
    private uint _FreeRelive = default(uint);
    /// <summary>
    /// FreeRelive is a uint, not a bool, so any value, not only 0 and 1, passes through unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FreeRelive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint FreeRelive
    {
      get { return _FreeRelive; }
      set { _FreeRelive = value; }
    }
    private uint _Gold = default(uint);
    /// <summary>
    /// Gold at tag 3 uses key 0x18, so 1000 is written as 18 E8 07.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Gold
    {
      get { return _Gold; }
      set { _Gold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_HERO_HP")]
  public partial class TSM_ARENA_HERO_HP : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_HERO_HP() {}

    private uint _Value = default(uint);
    /// <summary>
    /// Value stands alone at tag 1. Unlike TSM_ARENA_VIEW_HP, this message has no Index field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_INCHP")]
  public partial class TSM_ARENA_INCHP : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_INCHP() {}

    private uint _Index = default(uint);
    /// <summary>
    /// This is the same two-field layout as TSM_ARENA_DECHP. Index 2 with Value 40 is written as 08
    /// 02 10 28.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private uint _Value = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_MOVE")]
  public partial class TSM_ARENA_MOVE : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_MOVE() {}

    private global::PROTO_ARENA_LOGIC.TClt3DPosition _Destination = null;
    /// <summary>
    /// Destination is tag 1, as in TCM_ARENA_MOVE, but Index takes tag 2 and Orientation moves to
    /// tag 3. A TCM_ARENA_MOVE read with this type would meet a four-byte float where a varint is
    /// expected.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Destination", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_LOGIC.TClt3DPosition Destination
    {
      get { return _Destination; }
      set { _Destination = value; }
    }
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private float _Orientation = default(float);
    /// <summary>
    /// Orientation at tag 3 uses key 0x1D and is left out when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Orientation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float Orientation
    {
      get { return _Orientation; }
      set { _Orientation = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_MOVE_STOP")]
  public partial class TSM_ARENA_MOVE_STOP : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message has no fields and always encodes to zero bytes.
    /// </summary>
    public TSM_ARENA_MOVE_STOP() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_MOVE_SYN")]
  public partial class TSM_ARENA_MOVE_SYN : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message is also empty; its bytes can't be told from TSM_ARENA_MOVE_STOP's.
    /// </summary>
    public TSM_ARENA_MOVE_SYN() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_MUTATION")]
  public partial class TSM_ARENA_MUTATION : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_MUTATION() {}

    private string _ArenaID = "";
    /// <summary>
    /// ArenaID defaults to "" and is left out when empty. Decoding never leaves it null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ArenaID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ArenaID
    {
      get { return _ArenaID; }
      set { _ArenaID = value; }
    }
    private uint _Camp = default(uint);
    /// <summary>
    /// Camp is tag 2 here but tag 3 in TSM_ARENA_BUYCOMMODITYOK, where BufferID takes tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Camp
    {
      get { return _Camp; }
      set { _Camp = value; }
    }
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private uint _Shape_ID = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Shape_ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Shape_ID
    {
      get { return _Shape_ID; }
      set { _Shape_ID = value; }
    }
    private uint _StdTankID = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"StdTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StdTankID
    {
      get { return _StdTankID; }
      set { _StdTankID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_RELIVE")]
  public partial class TSM_ARENA_RELIVE : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_RELIVE() {}

    private uint _Index = default(uint);
    /// <summary>
    /// Index alone at tag 1. Index 0 gives an empty body, the same as DIE and DISAPPEAR.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_RESET_POSITION")]
  public partial class TSM_ARENA_RESET_POSITION : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_RESET_POSITION() {}

    private uint _Index = default(uint);
    /// <summary>
    /// Index is tag 1, Orientation tag 2 (key 0x15) and Position tag 3 (key 0x1A). A reset with a
    /// null Position still sends Index and Orientation.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private float _Orientation = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Orientation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float Orientation
    {
      get { return _Orientation; }
      set { _Orientation = value; }
    }
    private global::PROTO_ARENA_LOGIC.TClt3DPosition _Position = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_LOGIC.TClt3DPosition Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_SELF_HERO")]
  public partial class TSM_ARENA_SELF_HERO : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_SELF_HERO() {}

    private uint _camp = default(uint);
    /// <summary>
    /// camp (tag 1) and HeroIndex (tag 2) are plain varints, each left out when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint camp
    {
      get { return _camp; }
      set { _camp = value; }
    }
    private uint _HeroIndex = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"HeroIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint HeroIndex
    {
      get { return _HeroIndex; }
      set { _HeroIndex = value; }
    }
    private global::PROTO_ARENA_LOGIC.TClt3DPosition _Position = null;
    /// <summary>
    /// Position is tag 3. It is null by default and after decoding a body without tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_LOGIC.TClt3DPosition Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    private string _SummonerID = "";
    /// <summary>
    /// SummonerID is a string at tag 4 (key 0x22). It is "" by default, so decoding never leaves it
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"SummonerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SummonerID
    {
      get { return _SummonerID; }
      set { _SummonerID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_TRIGGER")]
  public partial class TSM_ARENA_TRIGGER : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_TRIGGER() {}

    private uint _TrapIndex = default(uint);
    /// <summary>
    /// This is the same layout as TCM_ARENA_TRIGGER, so TrapIndex 4 is written as 08 04 in either.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TrapIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint TrapIndex
    {
      get { return _TrapIndex; }
      set { _TrapIndex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_TURRET")]
  public partial class TSM_ARENA_TURRET : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_TURRET() {}

    private float _Angle = default(float);
    /// <summary>
    /// Angle is a tag 1 float and Index a tag 2 varint. TCM_ARENA_TURRET declares only Angle at tag
    /// 1, so it reads this message's angle and keeps Index in its extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Angle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float Angle
    {
      get { return _Angle; }
      set { _Angle = value; }
    }
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_VIEW_HP")]
  public partial class TSM_ARENA_VIEW_HP : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_VIEW_HP() {}

    private uint _hp = default(uint);
    /// <summary>
    /// hp is tag 1 and Index is tag 2. An hp of 0 is left out, so a body of just 10 05 decodes as
    /// hp 0 on index 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hp
    {
      get { return _hp; }
      set { _hp = value; }
    }
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_VIEW_MENBER_SKILL")]
  public partial class TSM_ARENA_VIEW_MENBER_SKILL : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_VIEW_MENBER_SKILL() {}

    private uint _IndexID = default(uint);
    /// <summary>
    /// IndexID, MenberID, SkillID and SkillLevel are tags 1 to 4, all varints left out at 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"IndexID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint IndexID
    {
      get { return _IndexID; }
      set { _IndexID = value; }
    }
    private uint _MenberID = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MenberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint MenberID
    {
      get { return _MenberID; }
      set { _MenberID = value; }
    }
    private uint _SkillID = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillID
    {
      get { return _SkillID; }
      set { _SkillID = value; }
    }
    private uint _SkillLevel = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"SkillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillLevel
    {
      get { return _SkillLevel; }
      set { _SkillLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_VOICE")]
  public partial class TSM_ARENA_VOICE : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_VOICE() {}

    private uint _flag = default(uint);
    /// <summary>
    /// flag is tag 1, Index tag 2 and voice tag 3 (key 0x1A).
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private string _voice = "";
    /// <summary>
    /// voice defaults to "" and is left out when empty. A string of 128 UTF-8 bytes or more needs a
    /// two-byte length prefix.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string voice
    {
      get { return _voice; }
      set { _voice = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_VOICE_SET")]
  public partial class TSM_ARENA_VOICE_SET : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_VOICE_SET() {}

    private int _listen = default(int);
    /// <summary>
    /// listen is a signed int here. 0 is left out, 1 is written as 08 01, and -1 takes ten value
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"listen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int listen
    {
      get { return _listen; }
      set { _listen = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_VOICE_SWITCH")]
  public partial class TSM_ARENA_VOICE_SWITCH : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_VOICE_SWITCH() {}

    private int _open = default(int);
    /// <summary>
    /// open is a signed int at tag 1. 1 is written as 08 01, and 0 gives an empty body.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int open
    {
      get { return _open; }
      set { _open = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_REPORT_COMMODITYINFOINIT")]
  public partial class TSM_REPORT_COMMODITYINFOINIT : global::ProtoBuf.IExtensible
  {
    public TSM_REPORT_COMMODITYINFOINIT() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.CommodityInfo> _BiochemicalCommodity = new global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.CommodityInfo>();
    /// <summary>
    /// BiochemicalCommodity records arrive under key 0x0A and FederalCommodity records under key
    /// 0x12. Records of the two may interleave on the wire; each lands in the list its tag names,
    /// keeping order within that list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"BiochemicalCommodity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.CommodityInfo> BiochemicalCommodity
    {
      get { return _BiochemicalCommodity; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.CommodityInfo> _FederalCommodity = new global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.CommodityInfo>();
    /// <summary>
    /// The list is read-only and starts empty, so an absent group reads back as an empty list
    /// rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"FederalCommodity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_LOGIC.CommodityInfo> FederalCommodity
    {
      get { return _FederalCommodity; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TargetIndexs")]
  public partial class TargetIndexs : global::ProtoBuf.IExtensible
  {
    public TargetIndexs() {}

    private uint _index = default(uint);
    /// <summary>
    /// index is tag 1. An index of 0 gives an empty record, which still counts as one element in
    /// the parent's list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
