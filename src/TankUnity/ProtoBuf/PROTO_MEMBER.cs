// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_MEMBER
{
  /// <summary>
  /// An enum contract goes on the wire as a varint of its number, so NORMAL_COMMAND is written as
  /// EA 07. Peers match on 1002, not on the member name, so the number must stay as it is.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ERROR_MESSAGE_TYPE")]
  public enum ERROR_MESSAGE_TYPE
  {
    // the screens' messages (GameMessageType.Game_UI_Message) that carry GLOBAL_COMMAND
    [global::ProtoBuf.ProtoEnum(Name=@"NORMAL_COMMAND")]
    NORMAL_COMMAND = 1002
  }

  /// <summary>
  /// The numbers are wire values, not positions, and 172 and 174 have no member. Reordering the
  /// declarations would change nothing that is sent, but renumbering any member would.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GLOBAL_COMMAND")]
  public enum GLOBAL_COMMAND
  {
    /// <summary>
    /// 167 is at least 128, so it needs two varint bytes: A7 01.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TEMP_COMMAND_167")]
    TEMP_COMMAND_167 = 167,

    [global::ProtoBuf.ProtoEnum(Name=@"TEMP_COMMAND_168")]
    TEMP_COMMAND_168 = 168,

    [global::ProtoBuf.ProtoEnum(Name=@"TEMP_COMMAND_169")]
    TEMP_COMMAND_169 = 169,

    [global::ProtoBuf.ProtoEnum(Name=@"TEMP_COMMAND_170")]
    TEMP_COMMAND_170 = 170,

    [global::ProtoBuf.ProtoEnum(Name=@"TEMP_COMMAND_171")]
    TEMP_COMMAND_171 = 171,

    [global::ProtoBuf.ProtoEnum(Name=@"TEMP_COMMAND_173")]
    TEMP_COMMAND_173 = 173,

    [global::ProtoBuf.ProtoEnum(Name=@"TEMP_COMMAND_175")]
    TEMP_COMMAND_175 = 175
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_MEMBER_DEVOUR_VALUE")]
  public partial class TCM_MEMBER_DEVOUR_VALUE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The request carries a single string under tag 1 (key 0x0A). A fresh instance sent without
    /// setting Id encodes as zero bytes.
    /// </summary>
    public TCM_MEMBER_DEVOUR_VALUE() {}

    private string _Id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// Unknown fields read into this message are kept here and written again when it is serialized,
    /// so a decoded message that is sent back out keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_MEMBER_JOINUP")]
  public partial class TCM_MEMBER_JOINUP : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs a single Id0 with a repeated Id1. The two are independent fields, and nothing here
    /// requires Id1 to have entries.
    /// </summary>
    public TCM_MEMBER_JOINUP() {}

    private string _Id0 = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id0", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id0
    {
      get { return _Id0; }
      set { _Id0 = value; }
    }
    /// <summary>
    /// The list is created with the object and has no setter. Callers fill it with Add, and
    /// protobuf-net appends each decoded element to it, so it is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _Id1 = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Strings cannot be packed, so each element is its own tag-2 entry: ["a","b"] becomes 12 01 61
    /// 12 01 62. An empty list writes nothing, so an empty list and an absent field look the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"Id1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Id1
    {
      get { return _Id1; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_MEMBER_LEVELUP")]
  public partial class TCM_MEMBER_LEVELUP : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same shape and tags as TCM_MEMBER_JOINUP, but the two contracts are separate, so editing one
    /// leaves the other unchanged.
    /// </summary>
    public TCM_MEMBER_LEVELUP() {}

    private string _Id0 = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id0", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id0
    {
      get { return _Id0; }
      set { _Id0 = value; }
    }
    /// <summary>
    /// Merging a stream into an existing instance appends to this list rather than replacing it, so
    /// an instance reused for a second message must have Id1 cleared first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _Id1 = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Id1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Id1
    {
      get { return _Id1; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_MEMBER_RECRUIT")]
  public partial class TCM_MEMBER_RECRUIT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Of the two members, RecruitType is marked required and Free is not, which changes what each
    /// one writes at its default.
    /// </summary>
    public TCM_MEMBER_RECRUIT() {}

    private bool _Free = false;
    /// <summary>
    /// A bool is a varint 0 or 1, so Free = true is sent as 08 01, while false equals the default
    /// and is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Free", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool Free
    {
      get { return _Free; }
      set { _Free = value; }
    }
    private uint _RecruitType = default(uint);
    /// <summary>
    /// IsRequired = true makes protobuf-net write this field even at its default, so RecruitType =
    /// 0 still goes out as 10 00. The optional fields in this namespace are dropped at 0 instead.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RecruitType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint RecruitType
    {
      get { return _RecruitType; }
      set { _RecruitType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_MEMBER_SELECT")]
  public partial class TCM_MEMBER_SELECT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Id and Select are both optional, so deselecting sends only the Id: Select = false matches
    /// the default and produces no bytes.
    /// </summary>
    public TCM_MEMBER_SELECT() {}

    private string _Id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// Select uses tag 2 with key byte 0x10, so true goes out as 10 01 after the Id bytes.
    /// </summary>
    private bool _Select = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Select", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool Select
    {
      get { return _Select; }
      set { _Select = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_MEMBER_SKILL_ADD")]
  public partial class TCM_MEMBER_SKILL_ADD : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// With no declared members this request has an empty body, so its meaning is carried by its
    /// type alone. It encodes to zero bytes unless the extension store holds data.
    /// </summary>
    public TCM_MEMBER_SKILL_ADD() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_MEMBER_SKILL_EXTRACT")]
  public partial class TCM_MEMBER_SKILL_EXTRACT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same empty form as TCM_MEMBER_SKILL_ADD: the payload is empty, and any incoming fields land
    /// in the extension store.
    /// </summary>
    public TCM_MEMBER_SKILL_EXTRACT() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_MEMBER_SKILL_INLAY")]
  public partial class TCM_MEMBER_SKILL_INLAY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Another member-less request; serializing a fresh instance produces an empty byte array.
    /// </summary>
    public TCM_MEMBER_SKILL_INLAY() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_MEMBER_SKILL_WASH")]
  public partial class TCM_MEMBER_SKILL_WASH : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries the Id string under tag 1 (key 0x0A) and the numeric SkillId under tag 2 (key 0x10).
    /// </summary>
    public TCM_MEMBER_SKILL_WASH() {}

    private string _Id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private uint _SkillId = default(uint);
    /// <summary>
    /// SkillId = 0 is not written, so a receiver sees the same bytes as for a message with no
    /// SkillId at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillId
    {
      get { return _SkillId; }
      set { _SkillId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_MEMBER_SKILL_WASH_AFFIRM")]
  public partial class TCM_MEMBER_SKILL_WASH_AFFIRM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Sends two skill numbers under separate tags beside the Id, and each one is dropped
    /// independently when it is 0. With an empty Id, SkillId1 = 7 and SkillId2 = 0, the whole body
    /// is just 10 07.
    /// </summary>
    public TCM_MEMBER_SKILL_WASH_AFFIRM() {}

    private string _Id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private uint _SkillId1 = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SkillId1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillId1
    {
      get { return _SkillId1; }
      set { _SkillId1 = value; }
    }
    private uint _SkillId2 = default(uint);
    /// <summary>
    /// Tag 3 uses key 0x18. It must stay distinct from SkillId1's tag 2, or both values would
    /// decode into the same member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SkillId2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillId2
    {
      get { return _SkillId2; }
      set { _SkillId2 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltMemberInfo")]
  public partial class TCltMemberInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One member record, embedded as a sub-message in TSM_MEMBER_ADD, TSM_MEMBER_LIST and
    /// TSM_MEMBER_UPDATE. Its tags run 1 to 8 in declaration order, and a record with every field
    /// at default encodes as zero bytes.
    /// </summary>
    public TCltMemberInfo() {}

    /// <summary>
    /// Tag 1 with key 0x08, so AdvCount = 3 is sent as 08 03.
    /// </summary>
    private uint _AdvCount = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"AdvCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint AdvCount
    {
      get { return _AdvCount; }
      set { _AdvCount = value; }
    }
    /// <summary>
    /// A uint varint takes one to five bytes, so even 4294967295 in Exp fits in five bytes after
    /// the 0x10 key.
    /// </summary>
    private uint _Exp = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    /// <summary>
    /// Id is length-delimited under tag 3 (key 0x1A) and is written between the varint fields Exp
    /// and Level. protobuf-net writes fields in tag order, not in the alphabetical order of the
    /// property names.
    /// </summary>
    private string _Id = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// Tag 4 with key 0x20, so Level = 10 is sent as 20 0A.
    /// </summary>
    private uint _Level = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    /// <summary>
    /// Tag 5 with key 0x28, so Select = true is sent as 28 01, and false is omitted.
    /// </summary>
    private bool _Select = false;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Select", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool Select
    {
      get { return _Select; }
      set { _Select = value; }
    }
    private int _SkillCount = default(int);
    /// <summary>
    /// This is the only signed number in the record. TwosComplement sends a negative int
    /// sign-extended to 64 bits, so SkillCount = -1 takes ten bytes after the key 0x30: FF nine
    /// times, then 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"SkillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int SkillCount
    {
      get { return _SkillCount; }
      set { _SkillCount = value; }
    }
    /// <summary>
    /// SkillCount and this list are separate fields, and nothing in this class keeps SkillCount
    /// equal to Skills.Count.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_MEMBER.TCltMemberSkill> _Skills = new global::System.Collections.Generic.List<global::PROTO_MEMBER.TCltMemberSkill>();
    /// <summary>
    /// Each skill is a length-delimited sub-message under key 0x3A. A skill with all fields at
    /// default still appears as 3A 00 and keeps its place in the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"Skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_MEMBER.TCltMemberSkill> Skills
    {
      get { return _Skills; }
    }
    private uint _StdID = default(uint);
    /// <summary>
    /// Tag 8 with key 0x40; StdID = 0 is omitted like the other optional numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"StdID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltMemberSkill")]
  public partial class TCltMemberSkill : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Four optional numbers under tags 1 to 4. This class is the element type of
    /// TCltMemberInfo.Skills and the single Skill in TSM_MEMBER_SKILL_UPDATE.
    /// </summary>
    public TCltMemberSkill() {}

    private uint _Index = default(uint);
    /// <summary>
    /// Index = 0 is never written, so a reader cannot tell an explicit zero index from a missing
    /// one. SkillID, SkillLevel and SkillType behave the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private uint _SkillID = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillID
    {
      get { return _SkillID; }
      set { _SkillID = value; }
    }
    /// <summary>
    /// Tag 3 with key 0x18; SkillLevel = 200 needs two varint bytes and is sent as 18 C8 01.
    /// </summary>
    private uint _SkillLevel = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SkillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillLevel
    {
      get { return _SkillLevel; }
      set { _SkillLevel = value; }
    }
    private uint _SkillType = default(uint);
    /// <summary>
    /// Tag 4 with key 0x20, so SkillType = 2 encodes as 20 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"SkillType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillType
    {
      get { return _SkillType; }
      set { _SkillType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_ADD")]
  public partial class TSM_MEMBER_ADD : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A batch of member records. Each element is written with its own length prefix under the
    /// repeated key 0x0A, so records of different sizes can follow one another.
    /// </summary>
    public TSM_MEMBER_ADD() {}

    /// <summary>
    /// Decoding appends to this list, so a TSM_MEMBER_ADD with no Member entries yields an empty
    /// list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_MEMBER.TCltMemberInfo> _Member = new global::System.Collections.Generic.List<global::PROTO_MEMBER.TCltMemberInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_MEMBER.TCltMemberInfo> Member
    {
      get { return _Member; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_ADDSKILL")]
  public partial class TSM_MEMBER_ADDSKILL : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The reply body is empty, so its arrival is the whole message, and any fields it carries are
    /// kept in the extension store.
    /// </summary>
    public TSM_MEMBER_ADDSKILL() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_DEL")]
  public partial class TSM_MEMBER_DEL : global::ProtoBuf.IExtensible
  {
    public TSM_MEMBER_DEL() {}

    /// <summary>
    /// Repeated strings under tag 1, so ["x"] encodes as 0A 01 78; an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _Id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Id
    {
      get { return _Id; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_DEVOUR_VALUE")]
  public partial class TSM_MEMBER_DEVOUR_VALUE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The reply has Exp under tag 1, Expense under tag 2 and Id under tag 3. The
    /// TCM_MEMBER_DEVOUR_VALUE request puts Id at tag 1, so the tags are not interchangeable
    /// between the two classes.
    /// </summary>
    public TSM_MEMBER_DEVOUR_VALUE() {}

    private uint _Exp = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    /// <summary>
    /// Tag 2 with key 0x10, so Expense = 1000 is sent as 10 E8 07.
    /// </summary>
    private uint _Expense = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Expense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Expense
    {
      get { return _Expense; }
      set { _Expense = value; }
    }
    private string _Id = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_LEVEL_UPDATE")]
  public partial class TSM_MEMBER_LEVEL_UPDATE : global::ProtoBuf.IExtensible
  {
    public TSM_MEMBER_LEVEL_UPDATE() {}

    /// <summary>
    /// Exp is tag 1, Id tag 2 and Level tag 3, and all are optional, so an update with Level = 0
    /// carries no Level field.
    /// </summary>
    private uint _Exp = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    /// <summary>
    /// Tag 2 here is length-delimited with key 0x12, because Id is a string.
    /// </summary>
    private string _Id = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private uint _Level = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_LIST")]
  public partial class TSM_MEMBER_LIST : global::ProtoBuf.IExtensible
  {
    public TSM_MEMBER_LIST() {}

    /// <summary>
    /// MaxCount is sent independently of Members, so nothing here bounds Members.Count by it.
    /// </summary>
    private uint _MaxCount = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint MaxCount
    {
      get { return _MaxCount; }
      set { _MaxCount = value; }
    }
    /// <summary>
    /// Elements are TCltMemberInfo sub-messages, and decoding adds them in the order they were
    /// written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_MEMBER.TCltMemberInfo> _Members = new global::System.Collections.Generic.List<global::PROTO_MEMBER.TCltMemberInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_MEMBER.TCltMemberInfo> Members
    {
      get { return _Members; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_RECRUIT_EXPENSE")]
  public partial class TSM_MEMBER_RECRUIT_EXPENSE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds three strings, Discount_0 to Discount_2, under tags 1 to 3 and three numbers,
    /// Expense_0 to Expense_2, under tags 4 to 6. Each one is dropped when it equals its default.
    /// </summary>
    public TSM_MEMBER_RECRUIT_EXPENSE() {}

    private string _Discount_0 = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Discount_0", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Discount_0
    {
      get { return _Discount_0; }
      set { _Discount_0 = value; }
    }
    /// <summary>
    /// Tag 2 with key 0x12; an empty Discount_1 is not sent, and the reader then keeps "" rather
    /// than null.
    /// </summary>
    private string _Discount_1 = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Discount_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Discount_1
    {
      get { return _Discount_1; }
      set { _Discount_1 = value; }
    }
    private string _Discount_2 = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Discount_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Discount_2
    {
      get { return _Discount_2; }
      set { _Discount_2 = value; }
    }
    /// <summary>
    /// Expense_0 is the first varint field, tag 4 with key 0x20, so a value of 50 goes out as 20
    /// 32.
    /// </summary>
    private uint _Expense_0 = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Expense_0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Expense_0
    {
      get { return _Expense_0; }
      set { _Expense_0 = value; }
    }
    private uint _Expense_1 = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Expense_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Expense_1
    {
      get { return _Expense_1; }
      set { _Expense_1 = value; }
    }
    private uint _Expense_2 = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Expense_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Expense_2
    {
      get { return _Expense_2; }
      set { _Expense_2 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_RECRUIT_FREE")]
  public partial class TSM_MEMBER_RECRUIT_FREE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Four optional counters under tags 1 to 4; if all of them are zero, the message body is
    /// empty.
    /// </summary>
    public TSM_MEMBER_RECRUIT_FREE() {}

    private uint _MaxCount = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint MaxCount
    {
      get { return _MaxCount; }
      set { _MaxCount = value; }
    }
    /// <summary>
    /// Optional here, while TCM_MEMBER_RECRUIT marks its RecruitType required, so a RecruitType of
    /// 0 is sent in that request but omitted in this reply.
    /// </summary>
    private uint _RecruitType = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RecruitType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint RecruitType
    {
      get { return _RecruitType; }
      set { _RecruitType = value; }
    }
    /// <summary>
    /// Tag 3 with key 0x18; a TimeOut of 0 is indistinguishable from an absent one.
    /// </summary>
    private uint _TimeOut = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TimeOut", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint TimeOut
    {
      get { return _TimeOut; }
      set { _TimeOut = value; }
    }
    private uint _UsedCount = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"UsedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint UsedCount
    {
      get { return _UsedCount; }
      set { _UsedCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_RECRUIT_RETURN")]
  public partial class TSM_MEMBER_RECRUIT_RETURN : global::ProtoBuf.IExtensible
  {
    public TSM_MEMBER_RECRUIT_RETURN() {}

    /// <summary>
    /// Repeated Id strings under tag 1, each with its own 0x0A entry. The list starts empty and is
    /// filled by Add or by decoding.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _Id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Id
    {
      get { return _Id; }
    }
    /// <summary>
    /// Tag 2 with key 0x10, so RecruitType = 1 is sent as 10 01 after the Id entries.
    /// </summary>
    private uint _RecruitType = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RecruitType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint RecruitType
    {
      get { return _RecruitType; }
      set { _RecruitType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_SELECT_UPDATE")]
  public partial class TSM_MEMBER_SELECT_UPDATE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same fields and tags as TCM_MEMBER_SELECT (Id at tag 1, Select at tag 2), so the same bytes
    /// decode into either class.
    /// </summary>
    public TSM_MEMBER_SELECT_UPDATE() {}

    private string _Id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// As in the request, Select = false produces no bytes, so a deselect update carries only the
    /// Id.
    /// </summary>
    private bool _Select = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Select", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool Select
    {
      get { return _Select; }
      set { _Select = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_SKILL_EXTRACT_LIST")]
  public partial class TSM_MEMBER_SKILL_EXTRACT_LIST : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The body is empty, and incoming fields go to the extension store.
    /// </summary>
    public TSM_MEMBER_SKILL_EXTRACT_LIST() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_SKILL_EXTRACT_UPDATE")]
  public partial class TSM_MEMBER_SKILL_EXTRACT_UPDATE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same member-less form; a locally built instance serializes to zero bytes.
    /// </summary>
    public TSM_MEMBER_SKILL_EXTRACT_UPDATE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_SKILL_UPDATE")]
  public partial class TSM_MEMBER_SKILL_UPDATE : global::ProtoBuf.IExtensible
  {
    public TSM_MEMBER_SKILL_UPDATE() {}

    /// <summary>
    /// Pairs an Id string under tag 1 with one TCltMemberSkill sub-message under tag 2.
    /// </summary>
    private string _Id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// Starts null and is not written while null, so a reply without tag 2 leaves Skill null and
    /// readers must check it before using its fields. A non-null skill with all defaults is still
    /// sent, as 12 00.
    /// </summary>
    private global::PROTO_MEMBER.TCltMemberSkill _Skill = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_MEMBER.TCltMemberSkill Skill
    {
      get { return _Skill; }
      set { _Skill = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_SKILL_WASH")]
  public partial class TSM_MEMBER_SKILL_WASH : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Its Id, SkillId1 and SkillId2 use tags 1 to 3 exactly as TCM_MEMBER_SKILL_WASH_AFFIRM does,
    /// and it adds tags 4 and 5.
    /// </summary>
    public TSM_MEMBER_SKILL_WASH() {}

    private string _Id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// Tag 2 with key 0x10; SkillId1 and SkillId2 are each omitted on their own when 0.
    /// </summary>
    private uint _SkillId1 = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SkillId1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillId1
    {
      get { return _SkillId1; }
      set { _SkillId1 = value; }
    }
    private uint _SkillId2 = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SkillId2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillId2
    {
      get { return _SkillId2; }
      set { _SkillId2 = value; }
    }
    /// <summary>
    /// Repeated uint under tag 4, not packed, so each value has its own key: [1, 2] encodes as 20
    /// 01 20 02. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _SkillId3 = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(4, Name=@"SkillId3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> SkillId3
    {
      get { return _SkillId3; }
    }
    private uint _SkillLV = default(uint);
    /// <summary>
    /// Tag 5 with key 0x28, so SkillLV = 3 is sent as 28 03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"SkillLV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkillLV
    {
      get { return _SkillLV; }
      set { _SkillLV = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_MEMBER_UPDATE")]
  public partial class TSM_MEMBER_UPDATE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wraps a single TCltMemberInfo record under tag 1.
    /// </summary>
    public TSM_MEMBER_UPDATE() {}

    /// <summary>
    /// Null by default and not written while null, so without tag 1 in the stream Member stays null
    /// and callers must check it before reading. An empty but non-null Member is sent as 0A 00.
    /// </summary>
    private global::PROTO_MEMBER.TCltMemberInfo _Member = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_MEMBER.TCltMemberInfo Member
    {
      get { return _Member; }
      set { _Member = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same extension store as the other contracts; it is created on demand only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
