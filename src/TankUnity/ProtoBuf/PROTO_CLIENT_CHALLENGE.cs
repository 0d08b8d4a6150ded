// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_CLIENT_CHALLENGE
{
  /// <summary>
  /// This class holds constants only and is never instantiated. C# copies const values into every
  /// caller at compile time, so a change to 7 reaches other assemblies only when they are rebuilt.
  /// </summary>
  public static class RPC_REQ_ROOM_CHALLENGE
  {
    public const int RPC_REQ_ROOM_CHALLENGE_TCM_QUERY_PLAYER_INFO = 7;
  }

  public static class RPC_ROOM_TYPE
  {
    /// <summary>
    /// The const-inlining rule applies here too. The value is a plain int, not an enum, so nothing
    /// checks it against other room-type numbers.
    /// </summary>
    public const int RPC_ROOM_TYPE_Challenge = 32;
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TAward")]
  public partial class TAward : global::ProtoBuf.IExtensible
  {
    public TAward() {}

    /// <summary>
    /// BeginIndx (field 1) and EndIndx (field 2) are unsigned varints sent only when non-zero.
    /// Nothing in this class checks their order or relates them to Items.
    /// </summary>
    private uint _BeginIndx = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BeginIndx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BeginIndx
    {
      get { return _BeginIndx; }
      set { _BeginIndx = value; }
    }
    private uint _EndIndx = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"EndIndx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint EndIndx
    {
      get { return _EndIndx; }
      set { _EndIndx = value; }
    }
    /// <summary>
    /// Items holds nested TAwardItem messages, each one a length-delimited occurrence of field 3.
    /// Decoded entries are appended to this list, which is created up front and never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CLIENT_CHALLENGE.TAwardItem> _Items = new global::System.Collections.Generic.List<global::PROTO_CLIENT_CHALLENGE.TAwardItem>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CLIENT_CHALLENGE.TAwardItem> Items
    {
      get { return _Items; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TAwardItem")]
  public partial class TAwardItem : global::ProtoBuf.IExtensible
  {
    public TAwardItem() {}

    /// <summary>
    /// Id (field 1) and Count (field 2) are unsigned varints. For example, Id 5 with Count 2
    /// encodes as 08 05 10 02, and a Count of 0 drops field 2 entirely.
    /// </summary>
    private uint _Id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private uint _Count = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHALLENGE")]
  public partial class TCM_CHALLENGE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No fields are declared, so the body is always zero bytes apart from any extension data
    /// carried over from a decoded message.
    /// </summary>
    public TCM_CHALLENGE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_QUERY_PLAYER")]
  public partial class TCM_QUERY_PLAYER : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This type is empty as well. It is still a distinct type from TCM_QUERY_PLAYER_INFO, which
    /// adds PlayerID.
    /// </summary>
    public TCM_QUERY_PLAYER() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_QUERY_PLAYER_INFO")]
  public partial class TCM_QUERY_PLAYER_INFO : global::ProtoBuf.IExtensible
  {
    public TCM_QUERY_PLAYER_INFO() {}

    /// <summary>
    /// PlayerID is a string at field 1. Left at "", it is not written, so the body is zero bytes
    /// and the bytes alone can't tell it from an empty TCM_QUERY_PLAYER.
    /// </summary>
    private string _PlayerID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PlayerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string PlayerID
    {
      get { return _PlayerID; }
      set { _PlayerID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_SELECT_TANK")]
  public partial class TCM_SELECT_TANK : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The request type carries no fields. The reply, TSM_SELECT_TANK below, carries MainTank and
    /// Tanks.
    /// </summary>
    public TCM_SELECT_TANK() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TChallengePlayer")]
  public partial class TChallengePlayer : global::ProtoBuf.IExtensible
  {
    public TChallengePlayer() {}

    /// <summary>
    /// DevelopLevel, Index and VipLevel are unsigned varints at tags 1, 2 and 5, and Name and
    /// PlayerID are strings at tags 3 and 4. PlayerID here is field 4, whereas in
    /// TCM_QUERY_PLAYER_INFO it is field 1, so the tags must not be assumed to match across
    /// messages.
    /// </summary>
    private uint _DevelopLevel = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"DevelopLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint DevelopLevel
    {
      get { return _DevelopLevel; }
      set { _DevelopLevel = value; }
    }
    /// <summary>
    /// An Index of 0 is not transmitted. A receiver therefore reads 0 both for an explicit 0 and
    /// for a missing field.
    /// </summary>
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private string _PlayerID = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"PlayerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string PlayerID
    {
      get { return _PlayerID; }
      set { _PlayerID = value; }
    }
    private uint _VipLevel = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint VipLevel
    {
      get { return _VipLevel; }
      set { _VipLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHALLENGE_COOLDOWN")]
  public partial class TSM_CHALLENGE_COOLDOWN : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No fields are declared, so an instance encodes to an empty body. Fields from the sender that
    /// aren't declared land in the extension store.
    /// </summary>
    public TSM_CHALLENGE_COOLDOWN() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CONFIG")]
  public partial class TSM_CONFIG : global::ProtoBuf.IExtensible
  {
    public TSM_CONFIG() {}

    /// <summary>
    /// Awards is a repeated nested TAward message at field 1. Each TAward brings its own Items
    /// list, so a decoded TSM_CONFIG is a two-level tree of lists, all created up front and none
    /// null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CLIENT_CHALLENGE.TAward> _Awards = new global::System.Collections.Generic.List<global::PROTO_CLIENT_CHALLENGE.TAward>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CLIENT_CHALLENGE.TAward> Awards
    {
      get { return _Awards; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_PLAYER_INFO")]
  public partial class TSM_PLAYER_INFO : global::ProtoBuf.IExtensible
  {
    public TSM_PLAYER_INFO() {}

    /// <summary>
    /// Tanks holds nested TTank messages at field 1, appended in wire order. An empty list writes
    /// nothing and decodes back as empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CLIENT_CHALLENGE.TTank> _Tanks = new global::System.Collections.Generic.List<global::PROTO_CLIENT_CHALLENGE.TTank>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Tanks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CLIENT_CHALLENGE.TTank> Tanks
    {
      get { return _Tanks; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_PLAYER_LIST")]
  public partial class TSM_PLAYER_LIST : global::ProtoBuf.IExtensible
  {
    public TSM_PLAYER_LIST() {}

    /// <summary>
    /// Players holds TChallengePlayer entries at field 1, appended in the order received. Reusing
    /// an instance without clearing it mixes old and new players.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CLIENT_CHALLENGE.TChallengePlayer> _Players = new global::System.Collections.Generic.List<global::PROTO_CLIENT_CHALLENGE.TChallengePlayer>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CLIENT_CHALLENGE.TChallengePlayer> Players
    {
      get { return _Players; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_RANKING_MSG")]
  public partial class TSM_RANKING_MSG : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No fields are declared, so an instance encodes to an empty body.
    /// </summary>
    public TSM_RANKING_MSG() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_SELECT_TANK")]
  public partial class TSM_SELECT_TANK : global::ProtoBuf.IExtensible
  {
    public TSM_SELECT_TANK() {}

    /// <summary>
    /// _MainTank has no initializer, unlike the other fields, but a uint field starts at 0 anyway,
    /// which matches its DefaultValue. A MainTank of 0 is not written.
    /// </summary>
    private uint _MainTank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MainTank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint MainTank
    {
      get { return _MainTank; }
      set { _MainTank = value; }
    }
    /// <summary>
    /// This Tanks is a list of plain uint values, not TTank messages. No packing option is set, so
    /// each value is written as its own field-2 varint: [3, 7] becomes 10 03 10 07.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _Tanks = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Tanks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> Tanks
    {
      get { return _Tanks; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_WINNER_LIST")]
  public partial class TSM_WINNER_LIST : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No fields are declared. TSM_WINNER_LIST_S below is a separate contract with the same empty
    /// shape.
    /// </summary>
    public TSM_WINNER_LIST() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_WINNER_LIST_S")]
  public partial class TSM_WINNER_LIST_S : global::ProtoBuf.IExtensible
  {
    public TSM_WINNER_LIST_S() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TTank")]
  public partial class TTank : global::ProtoBuf.IExtensible
  {
    public TTank() {}

    /// <summary>
    /// Id is an unsigned varint at field 1. Star is a signed int at field 2 written without zigzag,
    /// so a negative Star takes ten bytes, and a Star of 0 is omitted.
    /// </summary>
    private uint _Id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _Star = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Star
    {
      get { return _Star; }
      set { _Star = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
