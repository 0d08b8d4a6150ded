// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_BUSINESS
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BsItemInfo")]
  public partial class BsItemInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Three members, all strings with empty defaults; a fully empty BsItemInfo serializes to zero
    /// bytes, though inside TSM_BUSINESS.vecitem it is still written as a tag-1 entry with length 0
    /// (0A 00).
    /// </summary>
    public BsItemInfo() {}

    private string _consumecodeid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"consumecodeid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string consumecodeid
    {
      get { return _consumecodeid; }
      set { _consumecodeid = value; }
    }
    private string _cumtor = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cumtor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string cumtor
    {
      get { return _cumtor; }
      set { _cumtor = value; }
    }
    /// <summary>
    /// Text, not a number: unlike the uint price in TCurrencyPack, comparing or summing it needs a
    /// conversion first.
    /// </summary>
    private string _price = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string price
    {
      get { return _price; }
      set { _price = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_BUSINESS")]
  public partial class TCM_BUSINESS : global::ProtoBuf.IExtensible
  {
    public TCM_BUSINESS() {}

    /// <summary>
    /// Starts as the empty string but, unlike the other string members in these contracts, carries
    /// no DefaultValue attribute.
    /// </summary>
    private string _businessid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"businessid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string businessid
    {
      get { return _businessid; }
      set { _businessid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCurrencyItem")]
  public partial class TCurrencyItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two uint members, count at tag 1 and currency at tag 2; count 5 with currency 2 encodes as
    /// 08 05 10 02, and with both at 0 the body is empty.
    /// </summary>
    public TCurrencyItem() {}

    private uint _count = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private uint _currency = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint currency
    {
      get { return _currency; }
      set { _currency = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCurrencyPack")]
  public partial class TCurrencyPack : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Groups a list of TCurrencyItem entries with an icon, id, name and price; the nested items
    /// sit at tag 3 between the scalar members, and protobuf-net writes members in tag order, so
    /// the bytes run icon, id, items, name, price.
    /// </summary>
    public TCurrencyPack() {}

    private uint _icon = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint icon
    {
      get { return _icon; }
      set { _icon = value; }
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
    /// Getter-only list: callers add to it rather than replace it, and deserializing appends each
    /// tag-3 record; a pack with two items carries two separate records, each 1A followed by a
    /// length and the item bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_BUSINESS.TCurrencyItem> _items = new global::System.Collections.Generic.List<global::PROTO_BUSINESS.TCurrencyItem>();
    [global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_BUSINESS.TCurrencyItem> items
    {
      get { return _items; }
    }
    /// <summary>
    /// A length-delimited string at tag 4, left out when empty.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// A uint, so a price cannot be negative; 0 is the default and is not written.
    /// </summary>
    private uint _price = default(uint);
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TItemInfo")]
  public partial class TItemInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Twelve uint members on tags 1 to 12, all starting at 0; keys for tags up to 15 fit in one
    /// byte, so with count 10, itemId 5 and everything else 0 the message body is just 18 0A 30 05.
    /// </summary>
    public TItemInfo() {}

    /// <summary>
    /// clientParam and clientTag are plain uints like the rest; nothing in this class reads or
    /// checks them.
    /// </summary>
    private uint _clientParam = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clientParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint clientParam
    {
      get { return _clientParam; }
      set { _clientParam = value; }
    }
    private uint _clientTag = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clientTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint clientTag
    {
      get { return _clientTag; }
      set { _clientTag = value; }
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
    /// Like every member here, give is omitted when 0, so a reader cannot tell 0 from absent.
    /// </summary>
    private uint _give = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"give", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint give
    {
      get { return _give; }
      set { _give = value; }
    }
    /// <summary>
    /// The member name is Hot with a capital H, spelled the same in the ProtoMember Name; only the
    /// number 5 matters on the wire.
    /// </summary>
    private uint _Hot = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Hot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Hot
    {
      get { return _Hot; }
      set { _Hot = value; }
    }
    private uint _itemId = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }
    /// <summary>
    /// limitEndTime, limitMax, limitType and limitValue are four independent uints on tags 7 to 10;
    /// the class ties none of them to another, so any mix of zero and non-zero values decodes
    /// without error.
    /// </summary>
    private uint _limitEndTime = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"limitEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint limitEndTime
    {
      get { return _limitEndTime; }
      set { _limitEndTime = value; }
    }
    private uint _limitMax = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"limitMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint limitMax
    {
      get { return _limitMax; }
      set { _limitMax = value; }
    }
    private uint _limitType = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"limitType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint limitType
    {
      get { return _limitType; }
      set { _limitType = value; }
    }
    private uint _limitValue = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"limitValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint limitValue
    {
      get { return _limitValue; }
      set { _limitValue = value; }
    }
    private uint _recommended = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"recommended", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recommended
    {
      get { return _recommended; }
      set { _recommended = value; }
    }
    /// <summary>
    /// Carried as received; nothing in this class orders items by it.
    /// </summary>
    private uint _sortvalue = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"sortvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sortvalue
    {
      get { return _sortvalue; }
      set { _sortvalue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_BUSINESS")]
  public partial class TSM_BUSINESS : global::ProtoBuf.IExtensible
  {
    public TSM_BUSINESS() {}

    /// <summary>
    /// Read-only list of BsItemInfo at tag 1, appended to in arrival order during deserialization;
    /// duplicates are kept as separate entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_BUSINESS.BsItemInfo> _vecitem = new global::System.Collections.Generic.List<global::PROTO_BUSINESS.BsItemInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"vecitem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_BUSINESS.BsItemInfo> vecitem
    {
      get { return _vecitem; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_DELIVER_URL")]
  public partial class TSM_DELIVER_URL : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Serializes to zero bytes, and whatever fields it arrives with live only in its extension
    /// object.
    /// </summary>
    public TSM_DELIVER_URL() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_INITITEM")]
  public partial class TSM_INITITEM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no members, unlike TSM_INITITEM_NEW below, which exposes a typed items list of
    /// TItemInfo.
    /// </summary>
    public TSM_INITITEM() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_INITITEM_NEW")]
  public partial class TSM_INITITEM_NEW : global::ProtoBuf.IExtensible
  {
    public TSM_INITITEM_NEW() {}
    /// <summary>
    /// Each TItemInfo goes out as key 0A, a length, then its body; the item with count 10 and
    /// itemId 5 becomes 0A 04 18 0A 30 05, and an all-zero item becomes 0A 00.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_BUSINESS.TItemInfo> _items = new global::System.Collections.Generic.List<global::PROTO_BUSINESS.TItemInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_BUSINESS.TItemInfo> items
    {
      get { return _items; }
    }

    /// <summary>
    /// Holds any incoming fields other than tag 1 and writes them back if this instance is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
