// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ROOM_SHOP
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ROOM_SHOP_BUY")]
  public partial class TCM_ROOM_SHOP_BUY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Six unsigned fields under tags 1 to 6, each optional with default 0, so a request where
    /// every field is 0 serializes to zero bytes.
    /// </summary>
    public TCM_ROOM_SHOP_BUY() {}

    private uint _BuyCount = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BuyCount
    {
      get { return _BuyCount; }
      set { _BuyCount = value; }
    }
    /// <summary>
    /// This is a plain uint. In an unchecked context, BuyCount times BuyPrice wraps past
    /// 4294967295; for example, 100000 * 50000 = 5000000000 does not fit.
    /// </summary>
    private uint _BuyPrice = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BuyPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BuyPrice
    {
      get { return _BuyPrice; }
      set { _BuyPrice = value; }
    }
    /// <summary>
    /// An Index of 0 is indistinguishable on the wire from no Index at all, since both produce no
    /// tag-3 field.
    /// </summary>
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    /// <summary>
    /// Pack, Position and StdItemId follow the same optional-uint rule, so each one set to 0 simply
    /// vanishes from the encoded request.
    /// </summary>
    private uint _Pack = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Pack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Pack
    {
      get { return _Pack; }
      set { _Pack = value; }
    }
    private uint _Position = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    /// <summary>
    /// The value is a varint; for example, an id of 10001 encodes in two bytes after its tag byte.
    /// </summary>
    private uint _StdItemId = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"StdItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StdItemId
    {
      get { return _StdItemId; }
      set { _StdItemId = value; }
    }
    /// <summary>
    /// Unknown fields for this request end up here; it is allocated only on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ROOM_SHOP_BUY_CURRENCY")]
  public partial class TCM_ROOM_SHOP_BUY_CURRENCY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has a single numeric selector.
    /// </summary>
    public TCM_ROOM_SHOP_BUY_CURRENCY() {}

    /// <summary>
    /// With id 0 the field is omitted, which makes the whole message an empty body.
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ROOM_SHOP_SELL")]
  public partial class TCM_ROOM_SHOP_SELL : global::ProtoBuf.IExtensible
  {
    public TCM_ROOM_SHOP_SELL() {}

    /// <summary>
    /// ItemID is a string here, while TCM_ROOM_SHOP_BUY identifies items by the numeric StdItemId,
    /// so the two requests take differently typed identifiers.
    /// </summary>
    private string _ItemID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }
    /// <summary>
    /// Pack and SellCount are optional uints, dropped from the wire when 0.
    /// </summary>
    private uint _Pack = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Pack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Pack
    {
      get { return _Pack; }
      set { _Pack = value; }
    }
    private uint _SellCount = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SellCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SellCount
    {
      get { return _SellCount; }
      set { _SellCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_SHOP_CURRENCYPACK")]
  public partial class TSM_ROOM_SHOP_CURRENCYPACK : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds the list of PROTO_BUSINESS.TCurrencyPack entries.
    /// </summary>
    public TSM_ROOM_SHOP_CURRENCYPACK() {}

    /// <summary>
    /// The list is read-only and never null. Decoded packs are appended in wire order, and an empty
    /// message leaves it empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_BUSINESS.TCurrencyPack> _packs = new global::System.Collections.Generic.List<global::PROTO_BUSINESS.TCurrencyPack>();
    [global::ProtoBuf.ProtoMember(1, Name=@"packs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_BUSINESS.TCurrencyPack> packs
    {
      get { return _packs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_SHOP_INIT")]
  public partial class TSM_ROOM_SHOP_INIT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Delivers a list of PROTO_ITEM_PACK.TCltShopItem under tag 1.
    /// </summary>
    public TSM_ROOM_SHOP_INIT() {}

    /// <summary>
    /// Items are appended as they are decoded, so reusing an instance for a second decode
    /// accumulates both lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ITEM_PACK.TCltShopItem> _Items = new global::System.Collections.Generic.List<global::PROTO_ITEM_PACK.TCltShopItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ITEM_PACK.TCltShopItem> Items
    {
      get { return _Items; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ROOM_SHOP_UPDATE")]
  public partial class TSM_ROOM_SHOP_UPDATE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has exactly the same layout as TSM_ROOM_SHOP_INIT, so the same bytes decode into either
    /// type. Only the type chosen at decode time distinguishes an update from an initial list.
    /// </summary>
    public TSM_ROOM_SHOP_UPDATE() {}

    /// <summary>
    /// Decoding merges into this list by appending; it does not replace entries by any key.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ITEM_PACK.TCltShopItem> _Items = new global::System.Collections.Generic.List<global::PROTO_ITEM_PACK.TCltShopItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ITEM_PACK.TCltShopItem> Items
    {
      get { return _Items; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
