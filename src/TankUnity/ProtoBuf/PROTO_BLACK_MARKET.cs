// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_BLACK_MARKET
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BlackMarketItemInfo")]
  public partial class BlackMarketItemInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One listing entry, received inside TSM_BLACK_MARKET_LIST.ItemInfo; every member is optional
    /// and falls back to its initializer when absent.
    /// </summary>
    public BlackMarketItemInfo() {}

    /// <summary>
    /// Length-delimited string whose initializer and DefaultValue are both the empty string, so an
    /// empty szGID is not written and a message without tag 1 reads back as empty.
    /// </summary>
    private string _szGID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szGID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szGID
    {
      get { return _szGID; }
      set { _szGID = value; }
    }
    private string _szItemID = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szItemID
    {
      get { return _szItemID; }
      set { _szItemID = value; }
    }
    /// <summary>
    /// A uint written as a varint and skipped when 0: a value of 1 takes one byte, 300 takes two
    /// (AC 02).
    /// </summary>
    private uint _szItemNum = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint szItemNum
    {
      get { return _szItemNum; }
      set { _szItemNum = value; }
    }
    /// <summary>
    /// Tags 4 and 5 hold two independent uint prices; either one left at 0 is not sent, so the
    /// reader cannot tell a price of 0 from a missing one.
    /// </summary>
    private uint _szPriceJinbi = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szPriceJinbi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint szPriceJinbi
    {
      get { return _szPriceJinbi; }
      set { _szPriceJinbi = value; }
    }
    private uint _szPriceZuanshi = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"szPriceZuanshi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint szPriceZuanshi
    {
      get { return _szPriceZuanshi; }
      set { _szPriceZuanshi = value; }
    }
    /// <summary>
    /// An int written with TwosComplement, so a negative value is sign-extended to 64 bits and
    /// always takes ten varint bytes, for example -1 becomes FF FF FF FF FF FF FF FF FF 01, while
    /// non-negative values stay short and 0 is omitted.
    /// </summary>
    private int _szState = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"szState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int szState
    {
      get { return _szState; }
      set { _szState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_BLACK_MARKET_BUY_ITEM")]
  public partial class TCM_BLACK_MARKET_BUY_ITEM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Its three members mirror tags 1 to 3 of BlackMarketItemInfo with the same types, so a listed
    /// entry's szGID, szItemID and szItemNum copy straight into this message.
    /// </summary>
    public TCM_BLACK_MARKET_BUY_ITEM() {}

    private string _szGID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szGID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szGID
    {
      get { return _szGID; }
      set { _szGID = value; }
    }
    private string _szItemID = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szItemID
    {
      get { return _szItemID; }
      set { _szItemID = value; }
    }
    private uint _szItemNum = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint szItemNum
    {
      get { return _szItemNum; }
      set { _szItemNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_BLACK_MARKET_APPEAR")]
  public partial class TSM_BLACK_MARKET_APPEAR : global::ProtoBuf.IExtensible
  {
    public TSM_BLACK_MARKET_APPEAR() {}

    /// <summary>
    /// Tag 1 as a varint bool: true is written as 08 01, while false equals the DefaultValue and is
    /// not written, so a received message without tag 1 reads as false.
    /// </summary>
    private bool _szAppear = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szAppear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool szAppear
    {
      get { return _szAppear; }
      set { _szAppear = value; }
    }
    /// <summary>
    /// Signed like szState, so a negative szType costs ten bytes on the wire while 0 is omitted.
    /// </summary>
    private int _szType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int szType
    {
      get { return _szType; }
      set { _szType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_BLACK_MARKET_BUY_ITEM_RESULT")]
  public partial class TSM_BLACK_MARKET_BUY_ITEM_RESULT : global::ProtoBuf.IExtensible
  {
    public TSM_BLACK_MARKET_BUY_ITEM_RESULT() {}

    /// <summary>
    /// Uses tag 1 for szGID just as the purchase message does, so a result and its purchase share
    /// the same field layout for that string.
    /// </summary>
    private string _szGID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szGID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szGID
    {
      get { return _szGID; }
      set { _szGID = value; }
    }
    /// <summary>
    /// Explicitly initialised to false, matching its DefaultValue, so a false result produces no
    /// bytes for tag 2 and the reader sees false from this initializer.
    /// </summary>
    private bool _szResult = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool szResult
    {
      get { return _szResult; }
      set { _szResult = value; }
    }
    /// <summary>
    /// A uint varint, omitted at 0 like the other uint members here.
    /// </summary>
    private uint _szSize = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint szSize
    {
      get { return _szSize; }
      set { _szSize = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_BLACK_MARKET_LIST")]
  public partial class TSM_BLACK_MARKET_LIST : global::ProtoBuf.IExtensible
  {
    public TSM_BLACK_MARKET_LIST() {}

    /// <summary>
    /// Read-only list filled by protobuf-net in the order entries arrive, each BlackMarketItemInfo
    /// as its own length-delimited tag-1 record; an empty listing sends no tag-1 record at all and
    /// leaves this list empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_BLACK_MARKET.BlackMarketItemInfo> _ItemInfo = new global::System.Collections.Generic.List<global::PROTO_BLACK_MARKET.BlackMarketItemInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"ItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_BLACK_MARKET.BlackMarketItemInfo> ItemInfo
    {
      get { return _ItemInfo; }
    }
    /// <summary>
    /// The three uint members after the list use tags 2 to 4 and follow the same rule: each is
    /// written only when non-zero.
    /// </summary>
    private uint _szConsumeType = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szConsumeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint szConsumeType
    {
      get { return _szConsumeType; }
      set { _szConsumeType = value; }
    }
    private uint _szTime = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint szTime
    {
      get { return _szTime; }
      set { _szTime = value; }
    }
    /// <summary>
    /// A uint of 268435456 (2^28) or more needs five varint bytes; smaller values take one to four.
    /// </summary>
    private uint _szZuanshi = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szZuanshi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint szZuanshi
    {
      get { return _szZuanshi; }
      set { _szZuanshi = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
