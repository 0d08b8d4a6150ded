// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_GIFTPACKAGESHOP
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GIFTPACKAGE")]
  public partial class GIFTPACKAGE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every contract in this namespace has a public parameterless constructor because protobuf-net
    /// instantiates the message first and then fills it from the stream. Fields never seen keep
    /// their initializer values.
    /// </summary>
    public GIFTPACKAGE() {}

    private uint _BuyedTime = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BuyedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BuyedTime
    {
      get { return _BuyedTime; }
      set { _BuyedTime = value; }
    }
    private uint _BuyTime = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BuyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BuyTime
    {
      get { return _BuyTime; }
      set { _BuyTime = value; }
    }
    private int _CurrencyType = default(int);
    /// <summary>
    /// CurrencyType is a signed int, unlike the uint fields around it. With TwosComplement a
    /// negative value costs ten bytes on the wire, while 0 is not written at all because it equals
    /// the declared default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CurrencyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CurrencyType
    {
      get { return _CurrencyType; }
      set { _CurrencyType = value; }
    }
    private string _giftpackageDescription = "";
    /// <summary>
    /// DataFormat.Default writes the string length-prefixed as UTF-8. Because the field starts as
    /// an empty string, an instance read from a stream without tag 4 still holds a non-null
    /// description.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"giftpackageDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string giftpackageDescription
    {
      get { return _giftpackageDescription; }
      set { _giftpackageDescription = value; }
    }
    private uint _giftpackageID = default(uint);
    /// <summary>
    /// The same ID value travels under tag 1 of TCM_GIFTPACKAGESHOP_BUY and tag 2 of
    /// TSM_GIFTPACKAGESHOP_REFRESH. Tags are scoped per message, so only the value links these
    /// fields, never the tag number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"giftpackageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint giftpackageID
    {
      get { return _giftpackageID; }
      set { _giftpackageID = value; }
    }
    private string _giftpackageName = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"giftpackageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string giftpackageName
    {
      get { return _giftpackageName; }
      set { _giftpackageName = value; }
    }
    private uint _giftpackagePrice = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"giftpackagePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint giftpackagePrice
    {
      get { return _giftpackagePrice; }
      set { _giftpackagePrice = value; }
    }
    private uint _Icon = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Icon
    {
      get { return _Icon; }
      set { _Icon = value; }
    }
    private uint _RefreshCycle = default(uint);
    /// <summary>
    /// RefreshCycle is tag 9 here but tag 11 in GIFTPACKAGE_NEW. Changing either number would
    /// silently move the value into a different field for any peer still using the old contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"RefreshCycle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint RefreshCycle
    {
      get { return _RefreshCycle; }
      set { _RefreshCycle = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This extension slot belongs to GIFTPACKAGE alone. Each contract keeps its own unknown
    /// fields, so fields preserved on a package are not copied to the list message that contains
    /// it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GIFTPACKAGE_NEW")]
  public partial class GIFTPACKAGE_NEW : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tags 1 to 8 match GIFTPACKAGE field for field. Tag 9, however, is the ItemList1 message list
    /// here, while in GIFTPACKAGE it is the RefreshCycle varint. A package must therefore be read
    /// with the same contract that wrote it.
    /// </summary>
    public GIFTPACKAGE_NEW() {}

    private uint _BuyedTime = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BuyedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BuyedTime
    {
      get { return _BuyedTime; }
      set { _BuyedTime = value; }
    }
    private uint _BuyTime = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BuyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BuyTime
    {
      get { return _BuyTime; }
      set { _BuyTime = value; }
    }
    private int _CurrencyType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CurrencyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CurrencyType
    {
      get { return _CurrencyType; }
      set { _CurrencyType = value; }
    }
    private string _giftpackageDescription = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"giftpackageDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string giftpackageDescription
    {
      get { return _giftpackageDescription; }
      set { _giftpackageDescription = value; }
    }
    private uint _giftpackageID = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"giftpackageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint giftpackageID
    {
      get { return _giftpackageID; }
      set { _giftpackageID = value; }
    }
    private string _giftpackageName = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"giftpackageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string giftpackageName
    {
      get { return _giftpackageName; }
      set { _giftpackageName = value; }
    }
    private uint _giftpackagePrice = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"giftpackagePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint giftpackagePrice
    {
      get { return _giftpackagePrice; }
      set { _giftpackagePrice = value; }
    }
    private uint _Icon = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Icon
    {
      get { return _Icon; }
      set { _Icon = value; }
    }
    /// <summary>
    /// The list is created once and exposed without a setter. protobuf-net adds decoded elements to
    /// this existing instance, so merging a second stream into the same object appends items rather
    /// than replacing them. Each element is written as its own length-delimited tag-9 entry, and an
    /// empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.NOTNECESSARILYITEM> _ItemList1 = new global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.NOTNECESSARILYITEM>();
    [global::ProtoBuf.ProtoMember(9, Name=@"ItemList1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.NOTNECESSARILYITEM> ItemList1
    {
      get { return _ItemList1; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.INEVITABLEITEM> _ItemList2 = new global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.INEVITABLEITEM>();
    /// <summary>
    /// ItemList2 has the same element layout as ItemList1 (itemID tag 1, itemNum tag 2) but uses a
    /// separate contract type. Entries cannot be moved between the two lists without copying them
    /// into the other type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"ItemList2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.INEVITABLEITEM> ItemList2
    {
      get { return _ItemList2; }
    }
    private uint _RefreshCycle = default(uint);
    /// <summary>
    /// The renumbered RefreshCycle sits after both lists. Tag 11 is what the wire relies on; the
    /// declaration order in the class is not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"RefreshCycle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint RefreshCycle
    {
      get { return _RefreshCycle; }
      set { _RefreshCycle = value; }
    }
    private uint _SalesStatus = default(uint);
    /// <summary>
    /// SalesStatus exists only in this contract, at tag 12. A reader using GIFTPACKAGE would keep
    /// it in its extension slot instead of exposing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"SalesStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SalesStatus
    {
      get { return _SalesStatus; }
      set { _SalesStatus = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NOTNECESSARILYITEM")]
  public partial class NOTNECESSARILYITEM : global::ProtoBuf.IExtensible
  {
    public NOTNECESSARILYITEM() {}

    private uint _itemID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemID
    {
      get { return _itemID; }
      set { _itemID = value; }
    }
    private uint _itemNum = default(uint);
    /// <summary>
    /// itemNum 0 is never written, so after reading, an entry sent with a count of 0 looks the same
    /// as one that omitted the count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemNum
    {
      get { return _itemNum; }
      set { _itemNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SHOPPAGE")]
  public partial class SHOPPAGE : global::ProtoBuf.IExtensible
  {
    public SHOPPAGE() {}

    private readonly global::System.Collections.Generic.List<uint> _items = new global::System.Collections.Generic.List<uint>();
    /// <summary>
    /// The list is not marked packed, so each uint is written as its own tag-1 varint and list
    /// order is kept. For example, the IDs 5, 7 and 300 produce three one-byte keys plus value
    /// bytes of 1, 1 and 2, for 7 bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> items
    {
      get { return _items; }
    }
    private int _pageID = default(int);
    /// <summary>
    /// pageID is signed. A negative page number would take ten bytes, and page 0 is omitted, so it
    /// reads back as 0 through the initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pageID
    {
      get { return _pageID; }
      set { _pageID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_GIFTPACKAGESHOP_BUY")]
  public partial class TCM_GIFTPACKAGESHOP_BUY : global::ProtoBuf.IExtensible
  {
    public TCM_GIFTPACKAGESHOP_BUY() {}

    private uint _giftpackageID = default(uint);
    /// <summary>
    /// giftpackageID is the only field of this request. Left at 0, the whole message serializes to
    /// zero bytes, because the lone field equals its default and is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"giftpackageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint giftpackageID
    {
      get { return _giftpackageID; }
      set { _giftpackageID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_GETITEM_LIST")]
  public partial class TSM_GETITEM_LIST : global::ProtoBuf.IExtensible
  {
    public TSM_GETITEM_LIST() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.GETITEMLIST> _GetItemList = new global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.GETITEMLIST>();
    /// <summary>
    /// Each GETITEMLIST entry is nested as a length-delimited tag-1 record holding its own ID and
    /// Num varints. The list keeps the order in which entries arrive.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"GetItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.GETITEMLIST> GetItemList
    {
      get { return _GetItemList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_GIFTPACKAGESHOP_INFO")]
  public partial class TSM_GIFTPACKAGESHOP_INFO : global::ProtoBuf.IExtensible
  {
    public TSM_GIFTPACKAGESHOP_INFO() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.GIFTPACKAGE> _GiftPackageList = new global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.GIFTPACKAGE>();
    /// <summary>
    /// GiftPackageList holds GIFTPACKAGE entries, while the same name in
    /// TSM_GIFTPACKAGESHOP_INFO_NEW holds GIFTPACKAGE_NEW. Both lists use tag 1, so the outer
    /// message type alone decides which element contract decodes the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"GiftPackageList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.GIFTPACKAGE> GiftPackageList
    {
      get { return _GiftPackageList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_GIFTPACKAGESHOP_INFO_NEW")]
  public partial class TSM_GIFTPACKAGESHOP_INFO_NEW : global::ProtoBuf.IExtensible
  {
    public TSM_GIFTPACKAGESHOP_INFO_NEW() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.GIFTPACKAGE_NEW> _GiftPackageList = new global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.GIFTPACKAGE_NEW>();
    /// <summary>
    /// The elements are read with the GIFTPACKAGE_NEW layout, where tags 9 and 10 are item lists
    /// and 11 and 12 are varints. Bytes written as the older INFO message would not decode
    /// correctly through this type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"GiftPackageList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.GIFTPACKAGE_NEW> GiftPackageList
    {
      get { return _GiftPackageList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_GIFTPACKAGESHOP_PAGE")]
  public partial class TSM_GIFTPACKAGESHOP_PAGE : global::ProtoBuf.IExtensible
  {
    public TSM_GIFTPACKAGESHOP_PAGE() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.SHOPPAGE> _PageList = new global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.SHOPPAGE>();
    /// <summary>
    /// Every page is a nested SHOPPAGE carrying its own pageID and items list, so the reply holds
    /// lists inside a list. Each page is read independently in stream order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"PageList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_GIFTPACKAGESHOP.SHOPPAGE> PageList
    {
      get { return _PageList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_GIFTPACKAGESHOP_REFRESH")]
  public partial class TSM_GIFTPACKAGESHOP_REFRESH : global::ProtoBuf.IExtensible
  {
    public TSM_GIFTPACKAGESHOP_REFRESH() {}

    private uint _BuyedTime = default(uint);
    /// <summary>
    /// BuyedTime keeps tag 1 as in GIFTPACKAGE, but giftpackageID moves to tag 2 here instead of 5.
    /// Matching by field name across these two contracts would not match the wire layout.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BuyedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BuyedTime
    {
      get { return _BuyedTime; }
      set { _BuyedTime = value; }
    }
    private uint _giftpackageID = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"giftpackageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint giftpackageID
    {
      get { return _giftpackageID; }
      set { _giftpackageID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"INEVITABLEITEM")]
  public partial class INEVITABLEITEM : global::ProtoBuf.IExtensible
  {
    public INEVITABLEITEM() {}

    /// <summary>
    /// No initializer is written because a uint field already starts at 0, which matches the
    /// DefaultValue attribute. A count of 0 is therefore both the starting value and the value left
    /// off the wire.
    /// </summary>
    private uint _itemID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemID
    {
      get { return _itemID; }
      set { _itemID = value; }
    }
    private uint _itemNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemNum
    {
      get { return _itemNum; }
      set { _itemNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GETITEMLIST")]
  public partial class GETITEMLIST : global::ProtoBuf.IExtensible
  {
    public GETITEMLIST() {}

    private uint _ID;
    /// <summary>
    /// ID and Num use tags 1 and 2, the same numbering as itemID and itemNum in the item contracts.
    /// The contracts still stay separate types, so a value must be copied across rather than cast.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private uint _Num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Num
    {
      get { return _Num; }
      set { _Num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// As in every contract here, unknown tags on a GETITEMLIST entry are stored per entry, so each
    /// entry in a list keeps its own extension data when re-serialized.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
