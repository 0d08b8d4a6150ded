// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_CORPS_LEAGUE
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CorpsRankingInfo")]
  public partial class CorpsRankingInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net calls this parameterless constructor when it reads a CorpsRankingInfo, then
    /// assigns only the fields present in the message. Any absent field keeps its initializer
    /// value, so an empty body yields empty strings and zero numbers. CorpsRankingInfo is the
    /// element type of the corps list in TSM_CORPS_RANKING_INFO and of both week lists in
    /// TSM_CORPS_RANKING_TOP.
    /// </summary>
    public CorpsRankingInfo() {}

    /// <summary>
    /// The initializer must match the DefaultValue attribute. protobuf-net does not write a member
    /// equal to its declared default, and on reading, a member that was not written keeps the
    /// initializer. Only when the two agree does a default id come back unchanged after a round
    /// trip.
    /// </summary>
    private string _id = "";
    /// <summary>
    /// Tag 1 with DataFormat.Default is written as a length-prefixed UTF-8 field. The wire carries
    /// the number, not the Name text, so renaming the property leaves the bytes unchanged. Changing
    /// the tag number stops this class from reading the other side's messages. A null value is not
    /// written, so reading it back gives the initializer.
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
    /// <summary>
    /// TwosComplement on a uint gives a plain varint of seven bits per byte. A number of 100 fits
    /// in one byte, 1000 needs two, and even the largest uint needs at most five.
    /// </summary>
    private uint _number = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint number
    {
      get { return _number; }
      set { _number = value; }
    }
    /// <summary>
    /// number_ceil is a separate field with its own tag. Nothing in this class ties it to number or
    /// checks one against the other, so both are whatever the sender wrote.
    /// </summary>
    private uint _number_ceil = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"number_ceil", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint number_ceil
    {
      get { return _number_ceil; }
      set { _number_ceil = value; }
    }
    private uint _point = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point
    {
      get { return _point; }
      set { _point = value; }
    }
    /// <summary>
    /// rank is stored exactly as received. Nothing here sorts a list of CorpsRankingInfo by it, so
    /// list order is the order in which entries arrived on the wire.
    /// </summary>
    private uint _rank = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// This field stays null until protobuf-net asks for it. It then holds fields whose tag numbers
    /// this class does not declare, such as a tag 7 in this message. Serializing the object again
    /// writes those fields back out instead of dropping them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through IExtensible.
    /// Extensible.GetExtensionObject creates the store in the referenced field when createIfMissing
    /// is true. Otherwise it returns the current value, which may still be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemberCorpsInfo")]
  public partial class MemberCorpsInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// MemberCorpsInfo is the element type of TSM_CORPS_INFO_BY_ID.players. It has nine optional
    /// members at tags 1 to 9 in declaration order, and the same default and omission rules
    /// described for CorpsRankingInfo apply to each of them.
    /// </summary>
    public MemberCorpsInfo() {}

    /// <summary>
    /// corps_level and level (tag 3) are two distinct fields. Setting one never changes the other.
    /// </summary>
    private uint _corps_level = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"corps_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint corps_level
    {
      get { return _corps_level; }
      set { _corps_level = value; }
    }
    /// <summary>
    /// league_state is a raw uint code, and this contract defines none of its values. Because 0 is
    /// both the default and what a missing field reads as, a received 0 cannot be told apart from a
    /// field the sender left out.
    /// </summary>
    private uint _league_state = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint league_state
    {
      get { return _league_state; }
      set { _league_state = value; }
    }
    private uint _level = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// name sits at tag 4 here, not at tag 2 as in CorpsRankingInfo. Each message type numbers its
    /// own fields, so tag positions cannot be copied between types.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _point = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point
    {
      get { return _point; }
      set { _point = value; }
    }
    private uint _rd_level = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rd_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rd_level
    {
      get { return _rd_level; }
      set { _rd_level = value; }
    }
    /// <summary>
    /// stage and stage_order are independent uints. No ordering or range rule links them in this
    /// class.
    /// </summary>
    private uint _stage = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage
    {
      get { return _stage; }
      set { _stage = value; }
    }
    private uint _stage_order = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"stage_order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage_order
    {
      get { return _stage_order; }
      set { _stage_order = value; }
    }
    private uint _vip_level = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }
    /// <summary>
    /// Unknown tags are kept here, as in every contract in this namespace. This lets a message from
    /// a sender with extra fields pass through this client and be re-encoded without loss.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemberRankingInfo")]
  public partial class MemberRankingInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// MemberRankingInfo is the element type of TSM_CORPS_MEMBER_RANKING_INFO.players and of the
    /// lists in TSM_CORPS_RANKING_MEMBER_TOP and TSM_CORPS_RANKING_MEMBER_TOP20. Its id and name
    /// use tags 1 and 2, as in CorpsRankingInfo, but point and rank sit at 3 and 4 rather than 5
    /// and 6. Decoding one type's bytes as the other would therefore put number and number_ceil
    /// into point and rank.
    /// </summary>
    public MemberRankingInfo() {}

    private string _id = "";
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
    /// <summary>
    /// A MemberRankingInfo with point 0 writes no tag-3 bytes at all. A reader then sees 0 from the
    /// initializer, so zero scores cost nothing on the wire.
    /// </summary>
    private uint _point = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point
    {
      get { return _point; }
      set { _point = value; }
    }
    private uint _rank = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StageInfo")]
  public partial class StageInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// StageInfo carries a single uint and is the element type of
    /// TSM_CORPS_RANKING_STAGE_LIST.stage. With no id field, entries in that list are told apart
    /// only by their position.
    /// </summary>
    public StageInfo() {}

    private uint _point = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point
    {
      get { return _point; }
      set { _point = value; }
    }
    /// <summary>
    /// The extension store is kept per instance, so every StageInfo in a list keeps its own unknown
    /// fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_GET_INFO_BY_ID")]
  public partial class TCM_CORPS_GET_INFO_BY_ID : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An instance created here and sent without setting id serializes to an empty body, because id
    /// still equals its default and is skipped. The receiver then reads the default id.
    /// </summary>
    public TCM_CORPS_GET_INFO_BY_ID() {}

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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_GET_RANKING_GIFT_BY_ID")]
  public partial class TCM_CORPS_GET_RANKING_GIFT_BY_ID : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message is a single uint at tag 1. An order of 0 writes nothing, while order 5 writes a
    /// tag byte followed by one value byte.
    /// </summary>
    public TCM_CORPS_GET_RANKING_GIFT_BY_ID() {}

    private uint _order = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint order
    {
      get { return _order; }
      set { _order = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_GET_RANKING_GIFT_BY_ID_BOTTOM")]
  public partial class TCM_CORPS_GET_RANKING_GIFT_BY_ID_BOTTOM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This has the same wire layout as TCM_CORPS_GET_RANKING_GIFT_BY_ID: one uint at tag 1. Bytes
    /// written by either class decode cleanly into the other, so only the message type chosen by
    /// the caller tells them apart.
    /// </summary>
    public TCM_CORPS_GET_RANKING_GIFT_BY_ID_BOTTOM() {}

    private uint _order = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint order
    {
      get { return _order; }
      set { _order = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CORPS_GET_RANKING_GIFT_BY_ORDER")]
  public partial class TCM_CORPS_GET_RANKING_GIFT_BY_ORDER : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Its single field is named rank, at tag 1. That gives the same wire shape as the two order
    /// messages above, so the field name plays no part in encoding.
    /// </summary>
    public TCM_CORPS_GET_RANKING_GIFT_BY_ORDER() {}

    private uint _rank = default(uint);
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TGiftItem")]
  public partial class TGiftItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TGiftItem pairs two uints. It is the element type of TRankGift.item and of the item lists in
    /// TSM_CORPS_RANKING_GIFT_BY_ID and TSM_CORPS_RANKING_GIFT_BY_ORDER.
    /// </summary>
    public TGiftItem() {}

    /// <summary>
    /// id here is a varint uint, unlike the string ids elsewhere in this namespace. A
    /// length-prefixed string sent at tag 1 does not fit this field's integer wire type.
    /// </summary>
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// number is a plain uint with no range check. 0 is both the default and what an absent field
    /// reads as.
    /// </summary>
    private uint _number = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TRankGift")]
  public partial class TRankGift : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TRankGift groups a list of TGiftItem under one signed rank. It is the element type of
    /// TSM_CORPS_RANKING_CORPS_GIFT_LIST.item_list, so that message nests two levels of lists.
    /// </summary>
    public TRankGift() {}

    /// <summary>
    /// The list is readonly and has only a getter. protobuf-net fills it by adding to the existing
    /// instance, so deserializing into an object that already holds items appends to them rather
    /// than replacing them. It has no DefaultValue because an empty list simply writes no tag-1
    /// entries. Items keep the order in which they were received.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem> _item = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem> item
    {
      get { return _item; }
    }
    /// <summary>
    /// rank is a signed int here, unlike the uint ranks in other messages. Under TwosComplement a
    /// negative value such as -1 is sign-extended and takes ten bytes. Non-negative values encode
    /// exactly as a uint of the same size would.
    /// </summary>
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_INFO_BY_ID")]
  public partial class TSM_CORPS_INFO_BY_ID : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message holds one corps header (id, name, rank, total_point) and its players list at
    /// tag 3. The players are appended into the readonly list as they are read.
    /// </summary>
    public TSM_CORPS_INFO_BY_ID() {}

    private string _id = "";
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
    /// <summary>
    /// total_point is carried as its own field. Nothing here sums the players' point values into
    /// it, so the total and the per-member figures can disagree.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberCorpsInfo> _players = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberCorpsInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberCorpsInfo> players
    {
      get { return _players; }
    }
    private uint _rank = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private uint _total_point = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_point
    {
      get { return _total_point; }
      set { _total_point = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_MEMBER_RANKING_INFO")]
  public partial class TSM_CORPS_MEMBER_RANKING_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message carries eight members: scalar uints at tags 1, 2 and 4 to 8, and a repeated
    /// MemberRankingInfo list at tag 3. Each scalar follows the skip-when-default rule, so a
    /// message with only players set encodes just the list.
    /// </summary>
    public TSM_CORPS_MEMBER_RANKING_INFO() {}

    /// <summary>
    /// count is independent of players.Count. A sender may set any count regardless of how many
    /// entries the list holds, and nothing here reconciles the two.
    /// </summary>
    private uint _count = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private uint _league_count = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint league_count
    {
      get { return _league_count; }
      set { _league_count = value; }
    }
    /// <summary>
    /// Entries arrive as separate tag-3 records, and protobuf-net appends each one in turn. A list
    /// of 20 players is therefore 20 length-prefixed nested messages.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberRankingInfo> _players = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberRankingInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberRankingInfo> players
    {
      get { return _players; }
    }
    private uint _point_before = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"point_before", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point_before
    {
      get { return _point_before; }
      set { _point_before = value; }
    }
    /// <summary>
    /// point_ceil and point_floor are separate fields. This class does not check that floor is at
    /// most ceil, or where point_before falls between them.
    /// </summary>
    private uint _point_ceil = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"point_ceil", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point_ceil
    {
      get { return _point_ceil; }
      set { _point_ceil = value; }
    }
    private uint _point_floor = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"point_floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point_floor
    {
      get { return _point_floor; }
      set { _point_floor = value; }
    }
    private uint _stage = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage
    {
      get { return _stage; }
      set { _stage = value; }
    }
    /// <summary>
    /// tank_level is the last tag, 8. Adding a new field means choosing a number above 8 that the
    /// sender also uses, or the value will go into extensionObject instead.
    /// </summary>
    private uint _tank_level = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tank_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tank_level
    {
      get { return _tank_level; }
      set { _tank_level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_CORPS_GIFT_LIST")]
  public partial class TSM_CORPS_RANKING_CORPS_GIFT_LIST : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message carries one repeated TRankGift at tag 1, each holding its own item list. After
    /// reading, item_list[i].item[j] addresses a single TGiftItem.
    /// </summary>
    public TSM_CORPS_RANKING_CORPS_GIFT_LIST() {}

    /// <summary>
    /// The outer list is readonly for the same reason as the inner ones. Reading twice into one
    /// instance doubles the entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TRankGift> _item_list = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TRankGift>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TRankGift> item_list
    {
      get { return _item_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_FINISH_TIME")]
  public partial class TSM_CORPS_RANKING_FINISH_TIME : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message carries a single uint, time_second. Being unsigned it cannot hold a negative
    /// value, and 0 serves both as the default and as the reading for a missing field.
    /// </summary>
    public TSM_CORPS_RANKING_FINISH_TIME() {}

    private uint _time_second = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint time_second
    {
      get { return _time_second; }
      set { _time_second = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_GIFT")]
  public partial class TSM_CORPS_RANKING_GIFT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message declares no fields, so it serializes to zero bytes. Receiving it is the whole
    /// signal, and any fields a sender does include are kept only in extensionObject.
    /// </summary>
    public TSM_CORPS_RANKING_GIFT() {}

    /// <summary>
    /// With no declared members, every tag in an incoming body ends up in this store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_GIFT_BY_ID")]
  public partial class TSM_CORPS_RANKING_GIFT_BY_ID : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message has the item list at tag 1 and a uint order at tag 2. protobuf-net reads them
    /// in whatever order the tags arrive, so order may come before or after the items.
    /// </summary>
    public TSM_CORPS_RANKING_GIFT_BY_ID() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem> _item = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem> item
    {
      get { return _item; }
    }
    private uint _order = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint order
    {
      get { return _order; }
      set { _order = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_GIFT_BY_ORDER")]
  public partial class TSM_CORPS_RANKING_GIFT_BY_ORDER : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message has only an item list at tag 1 and no order or rank field. Its wire shape
    /// matches the item part of TSM_CORPS_RANKING_GIFT_BY_ID.
    /// </summary>
    public TSM_CORPS_RANKING_GIFT_BY_ORDER() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem> _item = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem> item
    {
      get { return _item; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_GIFT_CAN_GET")]
  public partial class TSM_CORPS_RANKING_GIFT_CAN_GET : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every field here except count is a signed int. Negative values are legal on the wire and
    /// cost ten bytes each under TwosComplement.
    /// </summary>
    public TSM_CORPS_RANKING_GIFT_CAN_GET() {}

    /// <summary>
    /// corps_gift_state and player_gift_state (tag 5) are separate codes. This contract defines no
    /// values for either, and each reads as 0 when omitted.
    /// </summary>
    private int _corps_gift_state = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"corps_gift_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int corps_gift_state
    {
      get { return _corps_gift_state; }
      set { _corps_gift_state = value; }
    }
    private int _corps_state = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"corps_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int corps_state
    {
      get { return _corps_state; }
      set { _corps_state = value; }
    }
    private uint _count = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private int _member_point = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"member_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int member_point
    {
      get { return _member_point; }
      set { _member_point = value; }
    }
    private int _player_gift_state = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"player_gift_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_gift_state
    {
      get { return _player_gift_state; }
      set { _player_gift_state = value; }
    }
    /// <summary>
    /// rank_corps is signed, while rank in TSM_CORPS_INFO_BY_ID is unsigned. Code that copies one
    /// into the other needs an explicit cast.
    /// </summary>
    private int _rank_corps = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rank_corps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_corps
    {
      get { return _rank_corps; }
      set { _rank_corps = value; }
    }
    private int _stage = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stage
    {
      get { return _stage; }
      set { _stage = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_INFO")]
  public partial class TSM_CORPS_RANKING_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message wraps a single repeated CorpsRankingInfo at tag 1. An empty list encodes as an
    /// empty body.
    /// </summary>
    public TSM_CORPS_RANKING_INFO() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.CorpsRankingInfo> _corps = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.CorpsRankingInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"corps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.CorpsRankingInfo> corps
    {
      get { return _corps; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_INFO_LW")]
  public partial class TSM_CORPS_RANKING_INFO_LW : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message mixes signedness: corps_point is int while member_point is uint. Code that adds
    /// or compares the two must convert one of them first.
    /// </summary>
    public TSM_CORPS_RANKING_INFO_LW() {}

    private int _corps_point = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"corps_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int corps_point
    {
      get { return _corps_point; }
      set { _corps_point = value; }
    }
    private int _corps_state = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"corps_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int corps_state
    {
      get { return _corps_state; }
      set { _corps_state = value; }
    }
    private uint _count = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// gift_state is an int here but a uint in TSM_CORPS_RANKING_MEMBER_INFO_LW. The two classes
    /// are not interchangeable for this field.
    /// </summary>
    private int _gift_state = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gift_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gift_state
    {
      get { return _gift_state; }
      set { _gift_state = value; }
    }
    private uint _member_point = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"member_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint member_point
    {
      get { return _member_point; }
      set { _member_point = value; }
    }
    private uint _rank = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_MEMBER_GIFT")]
  public partial class TSM_CORPS_RANKING_MEMBER_GIFT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message carries a single signed state at tag 1. Sending state 0 produces an empty body,
    /// identical to sending nothing.
    /// </summary>
    public TSM_CORPS_RANKING_MEMBER_GIFT() {}

    private int _state = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_MEMBER_INFO_LW")]
  public partial class TSM_CORPS_RANKING_MEMBER_INFO_LW : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All three fields here are uint and have the same tag order as no other message in this
    /// namespace. gift_state is at tag 1, rank at 2 and stage at 3.
    /// </summary>
    public TSM_CORPS_RANKING_MEMBER_INFO_LW() {}

    private uint _gift_state = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gift_state
    {
      get { return _gift_state; }
      set { _gift_state = value; }
    }
    private uint _rank = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private uint _stage = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage
    {
      get { return _stage; }
      set { _stage = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_MEMBER_TOP")]
  public partial class TSM_CORPS_RANKING_MEMBER_TOP : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message holds two MemberRankingInfo lists at tags 1 and 2. protobuf-net writes all
    /// tag-1 entries and then all tag-2 entries, but on reading it accepts them interleaved and
    /// appends each entry to the list matching its tag.
    /// </summary>
    public TSM_CORPS_RANKING_MEMBER_TOP() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberRankingInfo> _member_last_week = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberRankingInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"member_last_week", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberRankingInfo> member_last_week
    {
      get { return _member_last_week; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberRankingInfo> _member_this_week = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberRankingInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"member_this_week", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberRankingInfo> member_this_week
    {
      get { return _member_this_week; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_MEMBER_TOP20")]
  public partial class TSM_CORPS_RANKING_MEMBER_TOP20 : global::ProtoBuf.IExtensible
  {
    public TSM_CORPS_RANKING_MEMBER_TOP20() {}

    /// <summary>
    /// This class places no cap on the list length. Any number of entries is accepted and kept in
    /// arrival order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberRankingInfo> _member = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberRankingInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.MemberRankingInfo> member
    {
      get { return _member; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_STAGE_LIST")]
  public partial class TSM_CORPS_RANKING_STAGE_LIST : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message carries one repeated StageInfo at tag 1. Entries are appended in wire order,
    /// and that order is the only link between an entry and its position.
    /// </summary>
    public TSM_CORPS_RANKING_STAGE_LIST() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.StageInfo> _stage = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.StageInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.StageInfo> stage
    {
      get { return _stage; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_RANKING_TOP")]
  public partial class TSM_CORPS_RANKING_TOP : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message holds two CorpsRankingInfo lists with the same tag and append behaviour as
    /// TSM_CORPS_RANKING_MEMBER_TOP. The two lists are independent, so an entry may appear in one,
    /// both or neither.
    /// </summary>
    public TSM_CORPS_RANKING_TOP() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.CorpsRankingInfo> _corps_last_week = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.CorpsRankingInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"corps_last_week", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.CorpsRankingInfo> corps_last_week
    {
      get { return _corps_last_week; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.CorpsRankingInfo> _corps_this_week = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.CorpsRankingInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"corps_this_week", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.CorpsRankingInfo> corps_this_week
    {
      get { return _corps_this_week; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CORPS_UPDATE_LEAGUE_CONFIG")]
  public partial class TSM_CORPS_UPDATE_LEAGUE_CONFIG : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message carries two uint limits at tags 1 and 2. Nothing in this class enforces either
    /// limit; they are plain values, and a missing field reads as 0.
    /// </summary>
    public TSM_CORPS_UPDATE_LEAGUE_CONFIG() {}

    private uint _number_limit = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"number_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint number_limit
    {
      get { return _number_limit; }
      set { _number_limit = value; }
    }
    /// <summary>
    /// corps_rank_limit is independent of number_limit. Sending only one of them leaves the other
    /// at its 0 initializer on the receiving side.
    /// </summary>
    private uint _corps_rank_limit = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"corps_rank_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint corps_rank_limit
    {
      get { return _corps_rank_limit; }
      set { _corps_rank_limit = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
