// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_TASK_INFO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActiveInfo")]
  public partial class ActiveInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Element of ActiveType.vecInfo; its own vecitem list holds ActiveItem entries, so
    /// TSM_ACTIVE_INIT, ActiveType, ActiveInfo and ActiveItem form a three-level tree.
    /// </summary>
    public ActiveInfo() {}

    /// <summary>
    /// Starts as the empty string rather than null, so a payload without tag 1 still reads back as
    /// empty, matching the DefaultValue below.
    /// </summary>
    private string _desc = "";
    /// <summary>
    /// With IsRequired false and a DefaultValue of the empty string, protobuf-net leaves desc out
    /// of the output when it is empty, so a receiver cannot tell an empty desc from an absent one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    private uint _drawstatus = default(uint);
    /// <summary>
    /// drawstatus is a plain uint, not TASK_DRAW_STATUS, so comparing it with that enum needs an
    /// explicit cast; when the field is absent it reads as 0, the same number as TS_CANDRAW.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"drawstatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint drawstatus
    {
      get { return _drawstatus; }
      set { _drawstatus = value; }
    }
    private int _havetime = default(int);
    /// <summary>
    /// A signed int written as TwosComplement is a plain varint, not zigzag: 0 to 127 take one
    /// byte, but a negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"havetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int havetime
    {
      get { return _havetime; }
      set { _havetime = value; }
    }
    private uint _id = default(uint);
    /// <summary>
    /// Tag 4 in this message, while id is tag 1 in TCM_ACTIVE_DRAW and tag 3 in TSM_ACTIVE_DRAW;
    /// the wire identifies fields by tag, so the same name does not imply the same position.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _imgid = default(int);
    /// <summary>
    /// Declared int here but uint in ActiveType and TaskType, so copying between them needs a cast;
    /// under an unchecked cast a negative imgid wraps, for example -1 becomes 4294967295.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"imgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int imgid
    {
      get { return _imgid; }
      set { _imgid = value; }
    }
    private string _title = "";
    /// <summary>
    /// Declared after the tag-5 field but carries tag 6; only the tag numbers matter on the wire,
    /// so reordering these declarations changes nothing, while renumbering a tag breaks
    /// compatibility.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    /// <summary>
    /// Readonly with only a getter: protobuf-net fills it by calling Add on this existing list, so
    /// it is never null, and deserializing into an already populated object appends instead of
    /// replacing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TASK_INFO.ActiveItem> _vecitem = new global::System.Collections.Generic.List<global::PROTO_TASK_INFO.ActiveItem>();
    /// <summary>
    /// Each ActiveItem is written as its own length-delimited tag-7 entry; an empty list writes
    /// nothing, so an empty list and a missing one look the same to a reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"vecitem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TASK_INFO.ActiveItem> vecitem
    {
      get { return _vecitem; }
    }
    /// <summary>
    /// Receives wire fields that have no matching ProtoMember in this class, so they are not lost
    /// when the object is read and written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActiveItem")]
  public partial class ActiveItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Entry of ActiveInfo.vecitem holding an item id and a count, both defaulting to 0 and omitted
    /// from the payload when 0.
    /// </summary>
    public ActiveItem() {}

    private uint _itemcount = default(uint);
    /// <summary>
    /// Here itemcount is tag 1 and itemid tag 2, the reverse of TaskAward where itemid is 1 and
    /// itemcount is 2; despite the shared names the two types do not decode each other's bytes
    /// correctly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemcount
    {
      get { return _itemcount; }
      set { _itemcount = value; }
    }
    private uint _itemid = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemid
    {
      get { return _itemid; }
      set { _itemid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActiveType")]
  public partial class ActiveType : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One level below TSM_ACTIVE_INIT: each entry pairs an image number and a type value with its
    /// own list of ActiveInfo children.
    /// </summary>
    public ActiveType() {}

    /// <summary>
    /// uint here, unlike the int imgid in ActiveInfo; a value of 0 is omitted on the wire and reads
    /// back as 0.
    /// </summary>
    private uint _imgid = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"imgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint imgid
    {
      get { return _imgid; }
      set { _imgid = value; }
    }
    /// <summary>
    /// A plain uint with no enum bound to it; any mapping to named values is up to the caller, and
    /// an absent field reads as 0.
    /// </summary>
    private uint _type = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Entries keep the order in which they appear on the wire; nothing in this class sorts them or
    /// removes duplicate ids.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TASK_INFO.ActiveInfo> _vecInfo = new global::System.Collections.Generic.List<global::PROTO_TASK_INFO.ActiveInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"vecInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TASK_INFO.ActiveInfo> vecInfo
    {
      get { return _vecInfo; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// protobuf-net writes an enum as the varint of its numeric value, so changing a member's number
  /// changes what a peer decodes even if the name stays the same.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"TASK_DRAW_STATUS")]
  public enum TASK_DRAW_STATUS
  {
    /// <summary>
    /// The zero member: it is what default(TASK_DRAW_STATUS) yields and the numeric value an unset
    /// uint drawstatus field reads back as.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TS_CANDRAW")]
    TS_CANDRAW = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"TS_DRAW_SUCCEED")]
    TS_DRAW_SUCCEED = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"TS_ONSHOW")]
    TS_ONSHOW = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"TS_OVER")]
    TS_OVER = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"TS_SUSPENDED")]
    TS_SUSPENDED = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"TS_UNCOMPLETE")]
    TS_UNCOMPLETE = 5,

    /// <summary>
    /// Highest member is 6; a received number outside 0 to 6 has no named member in this enum.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TS_UNSHOW")]
    TS_UNSHOW = 6
  }

  /// <summary>
  /// No field shown here is typed as TASK_TYPE; the type members are plain uint, so using these
  /// names on them requires a cast.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"TASK_TYPE")]
  public enum TASK_TYPE
  {
    /// <summary>
    /// Value 0, so a message that omits its uint type field reads back with the number of this
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TT_BRANCH")]
    TT_BRANCH = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"TT_DAILY")]
    TT_DAILY = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"TT_MAIN")]
    TT_MAIN = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"TT_PARTY")]
    TT_PARTY = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"TT_SYSTEM")]
    TT_SYSTEM = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"TT_WEEK")]
    TT_WEEK = 5
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ACTIVE_DRAW")]
  public partial class TCM_ACTIVE_DRAW : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two uint fields with tags 1 and 2; both are omitted when 0, so an instance with id 0 and
    /// type 0 serializes to an empty payload.
    /// </summary>
    public TCM_ACTIVE_DRAW() {}

    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _type = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ASSESS")]
  public partial class TCM_ASSESS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Single uint field: when code is 0 nothing is written, so the serialized form is zero bytes.
    /// </summary>
    public TCM_ASSESS() {}

    private uint _code = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_GIFT_DRAW")]
  public partial class TCM_GIFT_DRAW : global::ProtoBuf.IExtensible
  {
    public TCM_GIFT_DRAW() {}

    /// <summary>
    /// code is a string here, while TCM_ASSESS and TSM_ASSESS use a uint code at the same tag 1, so
    /// these messages cannot be read as one another.
    /// </summary>
    private string _code = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_TASK_DRAW")]
  public partial class TCM_TASK_DRAW : global::ProtoBuf.IExtensible
  {
    public TCM_TASK_DRAW() {}

    /// <summary>
    /// Unlike the other backing fields it has no initializer, but a uint field starts at 0 anyway,
    /// which matches its DefaultValue.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ACTIVE_DRAW")]
  public partial class TSM_ACTIVE_DRAW : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries id and type at tags 3 and 4, not at 1 and 2 as in TCM_ACTIVE_DRAW, next to a status
    /// number and an error string.
    /// </summary>
    public TSM_ACTIVE_DRAW() {}

    private uint _drawstatus = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"drawstatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint drawstatus
    {
      get { return _drawstatus; }
      set { _drawstatus = value; }
    }
    /// <summary>
    /// Empty by default and left out of the payload when empty, so the shown code gives no
    /// wire-level distinction between no error text and an empty one.
    /// </summary>
    private string _error = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string error
    {
      get { return _error; }
      set { _error = value; }
    }
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _type = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ACTIVE_INIT")]
  public partial class TSM_ACTIVE_INIT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Root of the active tree: vecType holds ActiveType entries, each holding ActiveInfo entries,
    /// each holding ActiveItem entries.
    /// </summary>
    public TSM_ACTIVE_INIT() {}

    /// <summary>
    /// Getter-only like the other lists: it is never null, and reading into an existing instance
    /// appends to what is already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TASK_INFO.ActiveType> _vecType = new global::System.Collections.Generic.List<global::PROTO_TASK_INFO.ActiveType>();
    [global::ProtoBuf.ProtoMember(1, Name=@"vecType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TASK_INFO.ActiveType> vecType
    {
      get { return _vecType; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ASSESS")]
  public partial class TSM_ASSESS : global::ProtoBuf.IExtensible
  {
    public TSM_ASSESS() {}

    /// <summary>
    /// Same uint code at tag 1 as TCM_ASSESS, so the two payloads share that field's layout.
    /// </summary>
    private uint _code = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// The contract name Url keeps its capital letter, but protobuf binary identifies the field by
    /// tag 2, so renaming the property alone leaves the wire format unchanged.
    /// </summary>
    private string _Url = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Url
    {
      get { return _Url; }
      set { _Url = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_GIFT_DRAW")]
  public partial class TSM_GIFT_DRAW : global::ProtoBuf.IExtensible
  {
    public TSM_GIFT_DRAW() {}

    /// <summary>
    /// false is the default and is not written, so an instance with bsuc false and an empty error
    /// serializes to zero bytes.
    /// </summary>
    private bool _bsuc = false;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bsuc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool bsuc
    {
      get { return _bsuc; }
      set { _bsuc = value; }
    }
    private string _error = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string error
    {
      get { return _error; }
      set { _error = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_NoticeInit")]
  public partial class TSM_NoticeInit : global::ProtoBuf.IExtensible
  {
    public TSM_NoticeInit() {}

    /// <summary>
    /// id is the only declared field; 0 is omitted on the wire and reads back as 0.
    /// </summary>
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TASK_ACTIVE_DRAW")]
  public partial class TSM_TASK_ACTIVE_DRAW : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No declared fields; any data received for it is held only as extension data.
    /// </summary>
    public TSM_TASK_ACTIVE_DRAW() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TASK_DRAW")]
  public partial class TSM_TASK_DRAW : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shares drawstatus at tag 1 and error at tag 2 with TSM_ACTIVE_DRAW, but has no type field
    /// and puts id at tag 3.
    /// </summary>
    public TSM_TASK_DRAW() {}

    private uint _drawstatus = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"drawstatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint drawstatus
    {
      get { return _drawstatus; }
      set { _drawstatus = value; }
    }
    private string _error = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string error
    {
      get { return _error; }
      set { _error = value; }
    }
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TaskActiveNotice")]
  public partial class TSM_TaskActiveNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field-less message; a freshly constructed instance carries nothing and serializes to zero
    /// bytes.
    /// </summary>
    public TSM_TaskActiveNotice() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_Task_INIT")]
  public partial class TSM_Task_INIT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Root of the task tree: vecType holds TaskType entries, each with TaskInfo entries, each with
    /// a TaskAward list; the same shape as TSM_ACTIVE_INIT but with different element types and
    /// tags.
    /// </summary>
    public TSM_Task_INIT() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_TASK_INFO.TaskType> _vecType = new global::System.Collections.Generic.List<global::PROTO_TASK_INFO.TaskType>();
    [global::ProtoBuf.ProtoMember(1, Name=@"vecType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TASK_INFO.TaskType> vecType
    {
      get { return _vecType; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskInfo")]
  public partial class TaskInfo : global::ProtoBuf.IExtensible
  {
    public TaskInfo() {}

    /// <summary>
    /// Unlike ActiveInfo, drawstatus is tag 1 and id is tag 2 here, so the two info types are not
    /// wire-compatible.
    /// </summary>
    private uint _drawstatus = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"drawstatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint drawstatus
    {
      get { return _drawstatus; }
      set { _drawstatus = value; }
    }
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// title and desc are tags 3 and 4 here, where ActiveInfo uses 6 and 1.
    /// </summary>
    private string _title = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    /// <summary>
    /// Awards arrive as repeated tag-5 entries and are appended to this existing list during
    /// deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TASK_INFO.TaskAward> _vecaward = new global::System.Collections.Generic.List<global::PROTO_TASK_INFO.TaskAward>();
    [global::ProtoBuf.ProtoMember(5, Name=@"vecaward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TASK_INFO.TaskAward> vecaward
    {
      get { return _vecaward; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskAward")]
  public partial class TaskAward : global::ProtoBuf.IExtensible
  {
    public TaskAward() {}

    private uint _itemid = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemid
    {
      get { return _itemid; }
      set { _itemid = value; }
    }
    private uint _itemcount = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemcount
    {
      get { return _itemcount; }
      set { _itemcount = value; }
    }
    /// <summary>
    /// A third field that ActiveItem lacks; ActiveItem declares no tag 3, so that value would end
    /// up only in its extension data.
    /// </summary>
    private uint _type = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskType")]
  public partial class TaskType : global::ProtoBuf.IExtensible
  {
    public TaskType() {}

    /// <summary>
    /// uint like ActiveType's imgid and unlike ActiveInfo's int imgid.
    /// </summary>
    private uint _imgid = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"imgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint imgid
    {
      get { return _imgid; }
      set { _imgid = value; }
    }
    private uint _type = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Holds TaskInfo entries in wire order; an empty list writes nothing and reads back as empty
    /// rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TASK_INFO.TaskInfo> _vecInfo = new global::System.Collections.Generic.List<global::PROTO_TASK_INFO.TaskInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"vecInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TASK_INFO.TaskInfo> vecInfo
    {
      get { return _vecInfo; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
