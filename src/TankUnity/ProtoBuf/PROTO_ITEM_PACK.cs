// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ITEM_PACK
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ITEM_MOVE")]
  public partial class TCM_ITEM_MOVE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor. The field initializers
    /// below therefore run before any wire data is applied, and any field the sender left out keeps
    /// its initial value.
    /// </summary>
    public TCM_ITEM_MOVE() {}

    /// <summary>
    /// Each uint here is paired with a DefaultValue of 0, and the two must stay equal. protobuf-net
    /// omits a member that equals its DefaultValue, and a reader that never sees the field falls
    /// back to the initializer, so 0 and absent are the same on the wire.
    /// </summary>
    private uint _FromPack = default(uint);
    /// <summary>
    /// Tag numbers 1 to 6 fix the wire layout, and the Name text is not encoded. Renaming a
    /// property is harmless, but renumbering or reusing a tag makes the other side read values into
    /// the wrong member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FromPack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint FromPack
    {
      get { return _FromPack; }
      set { _FromPack = value; }
    }
    private uint _FromPosition = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FromPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint FromPosition
    {
      get { return _FromPosition; }
      set { _FromPosition = value; }
    }
    /// <summary>
    /// Starts as the empty string so a missing field never yields null. An empty or null ItemID is
    /// not written at all, so the receiver reads it back as empty.
    /// </summary>
    private string _ItemID = "";
    /// <summary>
    /// Strings go out length-delimited as UTF-8. With tag 3 the key byte is 0x1A, so ItemID "ab" is
    /// encoded as 0x1A 0x02 0x61 0x62.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }
    /// <summary>
    /// A MoveCount of 0 is dropped like any default, so a move of zero and a message that leaves
    /// the count out look identical to the receiver.
    /// </summary>
    private uint _MoveCount = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"MoveCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint MoveCount
    {
      get { return _MoveCount; }
      set { _MoveCount = value; }
    }
    private uint _ToPack = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ToPack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ToPack
    {
      get { return _ToPack; }
      set { _ToPack = value; }
    }
    private uint _ToPosition = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ToPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ToPosition
    {
      get { return _ToPosition; }
      set { _ToPosition = value; }
    }
    /// <summary>
    /// Holds fields this contract does not declare. It is created lazily by GetExtensionObject and
    /// lets unknown tags survive a read-then-write round trip instead of being lost.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through IExtensible.
    /// With createIfMissing false it can return null while the stored reference is still unset.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ITEM_USE")]
  public partial class TCM_ITEM_USE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries three independent optional fields. A new instance with nothing set serializes to
    /// zero bytes, because every field is at its default.
    /// </summary>
    public TCM_ITEM_USE() {}

    private string _ItemID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }
    /// <summary>
    /// Num follows the zero-is-absent rule, so after decoding a Num of 0 cannot be told apart from
    /// an unset Num.
    /// </summary>
    private uint _Num = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Num
    {
      get { return _Num; }
      set { _Num = value; }
    }
    /// <summary>
    /// Pack is tag 3 here but tag 1 in TSM_ITEM_ADD and its siblings. Tags are scoped to each
    /// message, so matching property names do not imply matching wire layouts.
    /// </summary>
    private uint _Pack = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Pack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Pack
    {
      get { return _Pack; }
      set { _Pack = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltItemInfo")]
  public partial class TCltItemInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Other contracts in this namespace use it both as a nested member (Item) and as list elements
    /// (Items, UseItems). Any change to its tags alters all of those messages at once.
    /// </summary>
    public TCltItemInfo() {}

    /// <summary>
    /// Count and OverlayCount are separate uint fields at tags 1 and 3. This contract enforces no
    /// relation between them, so any ordering or limit must be checked by the code that reads them.
    /// </summary>
    private uint _Count = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Count
    {
      get { return _Count; }
      set { _Count = value; }
    }
    private string _ItemID = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }
    private uint _OverlayCount = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"OverlayCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint OverlayCount
    {
      get { return _OverlayCount; }
      set { _OverlayCount = value; }
    }
    /// <summary>
    /// Position 0 is both a possible value and the omitted default, so a reader sees the same 0
    /// whether the sender set it or not.
    /// </summary>
    private uint _Position = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    /// <summary>
    /// StdItemId sits at tag 5 here but tag 4 in TCltShopItem, so the two types are not
    /// wire-compatible even though they share this property.
    /// </summary>
    private uint _StdItemId = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"StdItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StdItemId
    {
      get { return _StdItemId; }
      set { _StdItemId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltShopItem")]
  public partial class TCltShopItem : global::ProtoBuf.IExtensible
  {
    public TCltShopItem() {}

    /// <summary>
    /// A uint varint grows with the value. After the key 0x08, BuyPrice 100 takes one byte, 1000
    /// takes two (0xE8 0x07), and the largest uint takes five.
    /// </summary>
    private uint _BuyPrice = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BuyPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BuyPrice
    {
      get { return _BuyPrice; }
      set { _BuyPrice = value; }
    }
    private uint _Currency = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Currency
    {
      get { return _Currency; }
      set { _Currency = value; }
    }
    /// <summary>
    /// Being a uint, Index has no negative value to mark absence, and 0 is what an absent field
    /// yields.
    /// </summary>
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private uint _StdItemId = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"StdItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StdItemId
    {
      get { return _StdItemId; }
      set { _StdItemId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ITEM_ADD")]
  public partial class TSM_ITEM_ADD : global::ProtoBuf.IExtensible
  {
    public TSM_ITEM_ADD() {}

    private uint _Pack = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Pack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Pack
    {
      get { return _Pack; }
      set { _Pack = value; }
    }
    /// <summary>
    /// Item defaults to null, and a null Item is not written. A message decoded without tag 2
    /// leaves Item null, so readers must check it before reading its fields.
    /// </summary>
    private global::PROTO_ITEM_PACK.TCltItemInfo _Item = null;
    /// <summary>
    /// The nested TCltItemInfo is written length-prefixed under key 0x12 (field 2, wire type 2). An
    /// Item whose fields are all defaults still goes out, as 0x12 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ITEM_PACK.TCltItemInfo Item
    {
      get { return _Item; }
      set { _Item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ITEM_DEL")]
  public partial class TSM_ITEM_DEL : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Identifies its target only by Pack and ItemID. An empty ItemID is omitted on the wire and
    /// decodes back as the empty string, never as null.
    /// </summary>
    public TSM_ITEM_DEL() {}

    private uint _Pack = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Pack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Pack
    {
      get { return _Pack; }
      set { _Pack = value; }
    }
    private string _ItemID = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ITEM_MOVE")]
  public partial class TSM_ITEM_MOVE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Uses the same field layout as TSM_ITEM_ADD and TSM_ITEM_UPDATE (Pack at 1, Item at 2), so
    /// the bytes alone do not reveal which of the three was sent.
    /// </summary>
    public TSM_ITEM_MOVE() {}

    private uint _Pack = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Pack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Pack
    {
      get { return _Pack; }
      set { _Pack = value; }
    }
    private global::PROTO_ITEM_PACK.TCltItemInfo _Item = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ITEM_PACK.TCltItemInfo Item
    {
      get { return _Item; }
      set { _Item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ITEM_PACK")]
  public partial class TSM_ITEM_PACK : global::ProtoBuf.IExtensible
  {
    public TSM_ITEM_PACK() {}

    /// <summary>
    /// Readonly and getter-only, so the list is never null. protobuf-net fills it by adding decoded
    /// elements to this existing list, one per occurrence of tag 1, and they arrive in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ITEM_PACK.TCltItemInfo> _Items = new global::System.Collections.Generic.List<global::PROTO_ITEM_PACK.TCltItemInfo>();
    /// <summary>
    /// An empty list writes nothing, so an empty Items and an absent one decode the same. Merging
    /// more data into an already-filled instance appends rather than replaces.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ITEM_PACK.TCltItemInfo> Items
    {
      get { return _Items; }
    }
    /// <summary>
    /// UseItems is an independent list under tag 2. Nothing here keeps it disjoint from Items or
    /// links entries between them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ITEM_PACK.TCltItemInfo> _UseItems = new global::System.Collections.Generic.List<global::PROTO_ITEM_PACK.TCltItemInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"UseItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ITEM_PACK.TCltItemInfo> UseItems
    {
      get { return _UseItems; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ITEM_UPDATE")]
  public partial class TSM_ITEM_UPDATE : global::ProtoBuf.IExtensible
  {
    public TSM_ITEM_UPDATE() {}

    private uint _Pack = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Pack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Pack
    {
      get { return _Pack; }
      set { _Pack = value; }
    }
    /// <summary>
    /// Fields of the decoded TCltItemInfo that the sender left at their defaults arrive as 0 or
    /// empty. Nothing marks them apart from values the sender set explicitly.
    /// </summary>
    private global::PROTO_ITEM_PACK.TCltItemInfo _Item = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ITEM_PACK.TCltItemInfo Item
    {
      get { return _Item; }
      set { _Item = value; }
    }
    /// <summary>
    /// Each message keeps its own extension store. Unknown tags read into this instance are not
    /// shared with its nested Item, which holds its own.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
