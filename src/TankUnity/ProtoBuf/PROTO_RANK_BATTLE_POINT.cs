// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_RANK_BATTLE_POINT
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GIFT_INSTANCE")]
  public partial class GIFT_INSTANCE : global::ProtoBuf.IExtensible
  {
    public GIFT_INSTANCE() {}

    /// <summary>
    /// The list is created once and exposed only through a getter, so protobuf-net fills it by
    /// adding each decoded TGiftItem to this same instance. It is never null, and a message with no
    /// items leaves it empty. Merging into an instance that already holds items appends to them
    /// rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem> _items = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem>();
    /// <summary>
    /// Tag 1 is what identifies this field on the wire, not the property name. Changing the number
    /// stops the field from matching what the other side sends, while renaming the property does
    /// not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem> items
    {
      get { return _items; }
    }
    /// <summary>
    /// rank starts at 0. Because the field is optional and carries that same DefaultValue,
    /// protobuf-net leaves it off the wire when it is 0. A reader that sees no tag 2 therefore also
    /// ends up with 0, so a rank of 0 and a missing rank look the same.
    /// </summary>
    private int _rank = default(int);
    /// <summary>
    /// TwosComplement on an int is a plain varint. A rank of 5 takes one byte, but any negative
    /// rank is sign-extended to 64 bits and costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// Holds any wire fields that no declared member claims, so a message carrying extra fields
    /// still decodes and keeps those bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation hides this from normal callers.
    /// Extensible.GetExtensionObject allocates the store only when createIfMissing is true, so the
    /// field stays null until an unknown field is met or a caller asks for one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_RANK_BATTLE_POINT_COMMOND_BATTLE")]
  public partial class TCM_RANK_BATTLE_POINT_COMMOND_BATTLE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no data members, so serializing an instance writes zero bytes. Any fields present
    /// when it is decoded land only in the extension store.
    /// </summary>
    public TCM_RANK_BATTLE_POINT_COMMOND_BATTLE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_RANK_BATTLE_POINT_COMMOND_GIFT")]
  public partial class TCM_RANK_BATTLE_POINT_COMMOND_GIFT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries no content either; its bytes are identical to the other empty commands, so only the
    /// type used when reading or writing distinguishes it.
    /// </summary>
    public TCM_RANK_BATTLE_POINT_COMMOND_GIFT() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_RANK_BATTLE_POINT_COMMOND_SELF")]
  public partial class TCM_RANK_BATTLE_POINT_COMMOND_SELF : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Also empty on the wire: an instance has nothing to set, and constructing one is all a sender
    /// can do.
    /// </summary>
    public TCM_RANK_BATTLE_POINT_COMMOND_SELF() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TRankingResultRow")]
  public partial class TRankingResultRow : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One row of a ranking result. All four fields are optional, so a row missing any of them
    /// keeps the initializer value, either "" or 0.
    /// </summary>
    public TRankingResultRow() {}

    /// <summary>
    /// id is a string rather than a number and is written length-delimited as UTF-8. An empty id
    /// equals the DefaultValue and is therefore omitted.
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
    /// index is unsigned, so it cannot carry a negative position. Values up to 127 fit in one
    /// varint byte, while 300 takes two.
    /// </summary>
    private uint _index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// A null name is not written at all, so after a round trip it comes back as the "" initializer
    /// instead of null.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// A point of 0 is dropped by the DefaultValue rule and decodes back as 0. A large total such
    /// as 1000000 still fits in a three-byte varint.
    /// </summary>
    private uint _point = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_RANK_BATTLE_POINT_GIFT")]
  public partial class TSM_RANK_BATTLE_POINT_GIFT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds a repeated list of GIFT_INSTANCE, each of which carries its own TGiftItem list and
    /// rank, so a decoded message is a two-level tree.
    /// </summary>
    public TSM_RANK_BATTLE_POINT_GIFT() {}

    /// <summary>
    /// Each gift is written as a separate length-delimited entry under tag 1, in list order.
    /// Decoding appends them in the order received, so order survives the round trip.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_RANK_BATTLE_POINT.GIFT_INSTANCE> _gifts = new global::System.Collections.Generic.List<global::PROTO_RANK_BATTLE_POINT.GIFT_INSTANCE>();
    [global::ProtoBuf.ProtoMember(1, Name=@"gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_RANK_BATTLE_POINT.GIFT_INSTANCE> gifts
    {
      get { return _gifts; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_RANK_BATTLE_POINT_NUM")]
  public partial class TSM_RANK_BATTLE_POINT_NUM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Empty on the wire. Any fields the sender includes are reachable only through IExtensible,
    /// since no typed property exposes them.
    /// </summary>
    public TSM_RANK_BATTLE_POINT_NUM() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_RANK_BATTLE_POINT_RESULT")]
  public partial class TSM_RANK_BATTLE_POINT_RESULT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wraps the ranking rows as a single repeated field.
    /// </summary>
    public TSM_RANK_BATTLE_POINT_RESULT() {}

    /// <summary>
    /// Rows are appended in wire order. Nothing here sorts them by index or point, so the list's
    /// order is whatever order the rows arrived in.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_RANK_BATTLE_POINT.TRankingResultRow> _rows = new global::System.Collections.Generic.List<global::PROTO_RANK_BATTLE_POINT.TRankingResultRow>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rows", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_RANK_BATTLE_POINT.TRankingResultRow> rows
    {
      get { return _rows; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
