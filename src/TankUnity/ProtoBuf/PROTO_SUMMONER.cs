// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_SUMMONER
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ROOM_CHANGEICON")]
  public partial class TCM_ROOM_CHANGEICON : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message has no fields and serializes to zero bytes, so nothing but its type
    /// distinguishes it. Any tags a sender adds end up in the extension object.
    /// </summary>
    public TCM_ROOM_CHANGEICON() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ROOM_CREATESUMMONER")]
  public partial class TCM_ROOM_CREATESUMMONER : global::ProtoBuf.IExtensible
  {
    public TCM_ROOM_CREATESUMMONER() {}

    /// <summary>
    /// Name is tag 1, written as UTF-8 with a length prefix. A four-letter ASCII name takes the key
    /// 0x0A, the length 0x04 and four bytes, while an empty name is omitted.
    /// </summary>
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ROOM_SET_NAME")]
  public partial class TCM_ROOM_SET_NAME : global::ProtoBuf.IExtensible
  {
    public TCM_ROOM_SET_NAME() {}

    /// <summary>
    /// The wire layout is the same as TCM_ROOM_CREATESUMMONER, one string at tag 1. The bytes of
    /// one message decode as the other, and only the message type chosen tells them apart.
    /// </summary>
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltRoomSummoner")]
  public partial class TCltRoomSummoner : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All 23 members keep their initializer values until protobuf-net overwrites those present in
    /// the stream. A partial record therefore leaves counters at 0, text fields empty and ResExp at
    /// 0.
    /// </summary>
    public TCltRoomSummoner() {}

    private uint _AtkCount = default(uint);
    /// <summary>
    /// Tags 1 to 23 follow the order of declaration here. The numbers, not the property names,
    /// identify fields on the wire, so renaming a property leaves decoding unchanged, while
    /// renumbering one stops it from matching what the sender writes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"AtkCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint AtkCount
    {
      get { return _AtkCount; }
      set { _AtkCount = value; }
    }
    /// <summary>
    /// Nothing here ties AtkokCount to AtkCount. A ratio such as AtkokCount / AtkCount needs a
    /// check for AtkCount == 0, which is also the value an absent tag 1 yields.
    /// </summary>
    private uint _AtkokCount = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"AtkokCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint AtkokCount
    {
      get { return _AtkokCount; }
      set { _AtkokCount = value; }
    }
    /// <summary>
    /// CreateTime travels as text, not as a number, so its format is whatever the sender writes. An
    /// absent field reads as empty.
    /// </summary>
    private string _CreateTime = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CreateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string CreateTime
    {
      get { return _CreateTime; }
      set { _CreateTime = value; }
    }
    private uint _DieCount = default(uint);
    /// <summary>
    /// DieCount is tag 4 and KillCount is tag 7, and the two are independent. Dividing KillCount by
    /// DieCount fails for a summoner whose DieCount was never sent, because that field then reads
    /// as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"DieCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint DieCount
    {
      get { return _DieCount; }
      set { _DieCount = value; }
    }
    private uint _Exp = default(uint);
    /// <summary>
    /// Exp is a uint sent as a varint and cannot hold a negative value. For example, 300 is written
    /// as 0xAC 0x02 after the key 0x28, which is tag 5 shifted left by 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    private uint _Fuel = default(uint);
    /// <summary>
    /// Each single-field TSM_ROOM_UPDATE_* message below carries one of these values under its own
    /// tag 1, not under the tag used here. Fuel, for example, is tag 6 here but tag 1 in
    /// TSM_ROOM_UPDATE_FUEL, so an update message cannot be decoded as this record.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Fuel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Fuel
    {
      get { return _Fuel; }
      set { _Fuel = value; }
    }
    private uint _KillCount = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"KillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint KillCount
    {
      get { return _KillCount; }
      set { _KillCount = value; }
    }
    /// <summary>
    /// LastFightTime is text, like CreateTime, and any ordering or age a reader derives from it
    /// depends on parsing the string the sender chose.
    /// </summary>
    private string _LastFightTime = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"LastFightTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string LastFightTime
    {
      get { return _LastFightTime; }
      set { _LastFightTime = value; }
    }
    private uint _Level = default(uint);
    /// <summary>
    /// Level, Rank_Name and upgrade_exp also arrive together in TSM_ROOM_UPDATE_LEVEL, where they
    /// are tags 1 to 3 instead of 9, 16 and 22.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private uint _Medal = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"Medal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Medal
    {
      get { return _Medal; }
      set { _Medal = value; }
    }
    private uint _Meritorious = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"Meritorious", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Meritorious
    {
      get { return _Meritorious; }
      set { _Meritorious = value; }
    }
    private uint _MvpCount = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"MvpCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint MvpCount
    {
      get { return _MvpCount; }
      set { _MvpCount = value; }
    }
    private string _Name = "";
    /// <summary>
    /// Name at tag 13 is the same string that TSM_ROOM_UPDATE_NAME later carries alone at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private uint _Onedamage = default(uint);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"Onedamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Onedamage
    {
      get { return _Onedamage; }
      set { _Onedamage = value; }
    }
    private uint _OneKillCount = default(uint);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"OneKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint OneKillCount
    {
      get { return _OneKillCount; }
      set { _OneKillCount = value; }
    }
    private string _Rank_Name = "";
    /// <summary>
    /// From tag 16 upward the key no longer fits one byte. Rank_Name's key is (16 &lt;&lt; 3) | 2 =
    /// 130, written as 0x82 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"Rank_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Rank_Name
    {
      get { return _Rank_Name; }
      set { _Rank_Name = value; }
    }
    private float _ResExp = default(float);
    /// <summary>
    /// With FixedSize the float goes out as a four-byte fixed32. Its key (17 &lt;&lt; 3) | 5 = 141
    /// takes two varint bytes, 0x8D 0x01, so a nonzero ResExp costs six bytes, and 0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"ResExp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float ResExp
    {
      get { return _ResExp; }
      set { _ResExp = value; }
    }
    private uint _Silver = default(uint);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"Silver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Silver
    {
      get { return _Silver; }
      set { _Silver = value; }
    }
    private string _SumDamage = "";
    /// <summary>
    /// SumDamage is text, unlike the uint totals around it, so adding to it or comparing it as a
    /// number needs a parse first. An absent value reads as empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"SumDamage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SumDamage
    {
      get { return _SumDamage; }
      set { _SumDamage = value; }
    }
    private uint _SumFightCount = default(uint);
    /// <summary>
    /// The key for SumFightCount is (20 &lt;&lt; 3) | 0 = 160, written as 0xA0 0x01, and the count
    /// follows as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"SumFightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SumFightCount
    {
      get { return _SumFightCount; }
      set { _SumFightCount = value; }
    }
    private string _SummonerID = "";
    /// <summary>
    /// SummonerID is a string, so it is compared as text, and an unset ID reads as empty rather
    /// than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"SummonerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SummonerID
    {
      get { return _SummonerID; }
      set { _SummonerID = value; }
    }
    private uint _upgrade_exp = default(uint);
    /// <summary>
    /// upgrade_exp is a uint like Exp. Any comparison between the two is left to the reader, since
    /// the record itself holds no rule linking them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"upgrade_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint upgrade_exp
    {
      get { return _upgrade_exp; }
      set { _upgrade_exp = value; }
    }
    private uint _WinningCount = default(uint);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"WinningCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint WinningCount
    {
      get { return _WinningCount; }
      set { _WinningCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown tags from the sender are kept here, so re-serializing a decoded record writes them
    /// back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_CREATESUMMONFAIL")]
  public partial class TSM_ROOM_CREATESUMMONFAIL : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_CREATESUMMONFAIL() {}

    /// <summary>
    /// errmsg is a length-prefixed UTF-8 string at tag 1. An empty errmsg is not written, so a
    /// failure message may arrive with no body at all.
    /// </summary>
    private string _errmsg = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"errmsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string errmsg
    {
      get { return _errmsg; }
      set { _errmsg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_MESSAGE")]
  public partial class TSM_ROOM_MESSAGE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message declares no fields and encodes to zero bytes. Anything the sender includes can
    /// only be reached through the extension object.
    /// </summary>
    public TSM_ROOM_MESSAGE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_RES_NAME_CHANGE")]
  public partial class TSM_ROOM_RES_NAME_CHANGE : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_RES_NAME_CHANGE() {}

    private uint _price = default(uint);
    /// <summary>
    /// price is a uint at tag 1. A price of 0 is omitted on the wire, so it decodes the same as a
    /// missing price.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_SET_NAME_ERR")]
  public partial class TSM_ROOM_SET_NAME_ERR : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_SET_NAME_ERR() {}

    private uint _Error = default(uint);
    /// <summary>
    /// Error is a numeric code, not text. Because 0 is the default and is not written, an Error of
    /// 0 and an absent Error decode to the same value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Error
    {
      get { return _Error; }
      set { _Error = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_SUMMONER")]
  public partial class TSM_ROOM_SUMMONER : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_SUMMONER() {}

    /// <summary>
    /// Summoner is null until tag 1 arrives, and DefaultValue(null) means a null Summoner is not
    /// written. Readers of a decoded message must therefore check for null. When a reused instance
    /// already holds a Summoner, protobuf-net merges the incoming fields into that object rather
    /// than replacing it.
    /// </summary>
    private global::PROTO_SUMMONER.TCltRoomSummoner _Summoner = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Summoner", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_SUMMONER.TCltRoomSummoner Summoner
    {
      get { return _Summoner; }
      set { _Summoner = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_ATKCOUNT")]
  public partial class TSM_ROOM_UPDATE_ATKCOUNT : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_ATKCOUNT() {}

    private uint _AtkCount = default(uint);
    /// <summary>
    /// The new AtkCount sits at tag 1 here, versus tag 1 in TCltRoomSummoner as well, but the other
    /// fields of the record are absent. The message carries only this one value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"AtkCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint AtkCount
    {
      get { return _AtkCount; }
      set { _AtkCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_ATKOKCOUNT")]
  public partial class TSM_ROOM_UPDATE_ATKOKCOUNT : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_ATKOKCOUNT() {}

    private uint _AtkokCount = default(uint);
    /// <summary>
    /// AtkokCount is tag 2 in TCltRoomSummoner but tag 1 here. Copying the value across is a
    /// property assignment, not a byte-level reuse.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"AtkokCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint AtkokCount
    {
      get { return _AtkokCount; }
      set { _AtkokCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_DAMAGE")]
  public partial class TSM_ROOM_UPDATE_DAMAGE : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_DAMAGE() {}

    private string _SumDamage = "";
    /// <summary>
    /// The damage total arrives as a string, the same as in the full record, so a reader storing it
    /// back keeps the text form unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"SumDamage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SumDamage
    {
      get { return _SumDamage; }
      set { _SumDamage = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_DIECOUNT")]
  public partial class TSM_ROOM_UPDATE_DIECOUNT : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_DIECOUNT() {}

    private uint _DieCount = default(uint);
    /// <summary>
    /// DieCount is a varint at tag 1. When the sender's count is 0 the field is left out, and the
    /// decoded message still reports 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"DieCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint DieCount
    {
      get { return _DieCount; }
      set { _DieCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_EXP")]
  public partial class TSM_ROOM_UPDATE_EXP : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_EXP() {}

    private uint _Exp = default(uint);
    /// <summary>
    /// Exp = 300 encodes here as 08 AC 02: the key for tag 1, then the two-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_FUEL")]
  public partial class TSM_ROOM_UPDATE_FUEL : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_FUEL() {}

    private uint _Fuel = default(uint);
    /// <summary>
    /// The Fuel value travels alone. Since 0 is omitted, an empty message body means a Fuel of 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Fuel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Fuel
    {
      get { return _Fuel; }
      set { _Fuel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_KILLCOUNT")]
  public partial class TSM_ROOM_UPDATE_KILLCOUNT : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_KILLCOUNT() {}

    private uint _KillCount = default(uint);
    /// <summary>
    /// KillCount arrives as a single uint at tag 1, and a count over 127 takes two or more varint
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"KillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint KillCount
    {
      get { return _KillCount; }
      set { _KillCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_LASTFIGHTTIME")]
  public partial class TSM_ROOM_UPDATE_LASTFIGHTTIME : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_LASTFIGHTTIME() {}

    /// <summary>
    /// LastFightTime is the same free-form text as in the full record, and an absent tag reads as
    /// an empty string.
    /// </summary>
    private string _LastFightTime = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"LastFightTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string LastFightTime
    {
      get { return _LastFightTime; }
      set { _LastFightTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_LEVEL")]
  public partial class TSM_ROOM_UPDATE_LEVEL : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_LEVEL() {}

    private uint _Level = default(uint);
    /// <summary>
    /// Level, Rank_Name and upgrade_exp decode together from one message. Any of them the sender
    /// left at its default stays at 0 or empty here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private string _Rank_Name = "";
    /// <summary>
    /// Rank_Name is tag 2 here, so its key is a single byte, 0x12, unlike the two-byte key it has
    /// as tag 16 in TCltRoomSummoner.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Rank_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Rank_Name
    {
      get { return _Rank_Name; }
      set { _Rank_Name = value; }
    }
    private uint _upgrade_exp = default(uint);
    /// <summary>
    /// upgrade_exp is tag 3 with key 0x18, a varint like Level.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"upgrade_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint upgrade_exp
    {
      get { return _upgrade_exp; }
      set { _upgrade_exp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_MEDAL")]
  public partial class TSM_ROOM_UPDATE_MEDAL : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_MEDAL() {}

    private uint _Medal = default(uint);
    /// <summary>
    /// Medal is a uint varint at tag 1, omitted when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Medal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Medal
    {
      get { return _Medal; }
      set { _Medal = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_MERITORIOUS")]
  public partial class TSM_ROOM_UPDATE_MERITORIOUS : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_MERITORIOUS() {}

    private uint _Meritorious = default(uint);
    /// <summary>
    /// Meritorious is a uint at tag 1, omitted when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Meritorious", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Meritorious
    {
      get { return _Meritorious; }
      set { _Meritorious = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_NAME")]
  public partial class TSM_ROOM_UPDATE_NAME : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_NAME() {}

    private string _Name = "";
    /// <summary>
    /// Name is UTF-8 text at tag 1. An empty Name is not written, so this message then decodes with
    /// Name empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_RESEXP")]
  public partial class TSM_ROOM_UPDATE_RESEXP : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_RESEXP() {}

    private float _ResExp = default(float);
    /// <summary>
    /// ResExp is a FixedSize float at tag 1, so the key is 0x0D. A value of 1.0 follows as the
    /// little-endian bytes 00 00 80 3F.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ResExp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float ResExp
    {
      get { return _ResExp; }
      set { _ResExp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_SILVER")]
  public partial class TSM_ROOM_UPDATE_SILVER : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_SILVER() {}

    private uint _Silver = default(uint);
    /// <summary>
    /// Silver = 1000 encodes as 08 E8 07: the key, then 1000 split into the seven-bit groups 104
    /// (with the continuation bit, 0xE8) and 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Silver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_UPDATE_SUMFIGHTCOUNT")]
  public partial class TSM_ROOM_UPDATE_SUMFIGHTCOUNT : global::ProtoBuf.IExtensible
  {
    public TSM_ROOM_UPDATE_SUMFIGHTCOUNT() {}

    private uint _SumFightCount = default(uint);
    /// <summary>
    /// SumFightCount is tag 1 here with key 0x08, where the full record needs the two-byte key for
    /// tag 20.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"SumFightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SumFightCount
    {
      get { return _SumFightCount; }
      set { _SumFightCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
