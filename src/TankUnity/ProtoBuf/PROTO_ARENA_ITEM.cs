// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ARENA_ITEM
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ITEM_DEL")]
  public partial class TSM_ITEM_DEL : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates each decoded TSM_ITEM_DEL through this public parameterless
    /// constructor. Giving it parameters or hiding it would stop this type from being decoded.
    /// </summary>
    public TSM_ITEM_DEL() {}

    private uint _ItemID = default(uint);
    /// <summary>
    /// ItemID is tag 1, written as a plain varint after key byte 0x08, so 300 goes out as 08 AC 02.
    /// The default is 0, so an ItemID of 0 is not written. A decoder reads a body without tag 1 as
    /// 0, so 0 and "not sent" look the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }
    /// <summary>
    /// Collects any fields whose tags this contract doesn't declare, so they are kept through
    /// decoding and re-encoding. It stays null until GetExtensionObject is asked with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ITEM_LIST")]
  public partial class TSM_ITEM_LIST : global::ProtoBuf.IExtensible
  {
    public TSM_ITEM_LIST() {}

    /// <summary>
    /// The list is created once and has no setter, so decoding adds records into this same list
    /// instead of replacing it. It is never null. Decoding into an instance that already holds
    /// items appends after them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_ITEM.TSM_ITEM_UPDATE> _items = new global::System.Collections.Generic.List<global::PROTO_ARENA_ITEM.TSM_ITEM_UPDATE>();
    /// <summary>
    /// Each update is written as its own length-delimited record under key 0x0A, in list order,
    /// with duplicates kept. An empty list writes nothing and decodes back as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_ITEM.TSM_ITEM_UPDATE> items
    {
      // Returns the same list object on every call, so an outgoing message is built by adding
      // updates to it.
      get { return _items; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ITEM_PUBLIC_CD")]
  public partial class TSM_ITEM_PUBLIC_CD : global::ProtoBuf.IExtensible
  {
    public TSM_ITEM_PUBLIC_CD() {}

    private uint _cd = default(uint);
    /// <summary>
    /// cd is a single varint under key 0x08. A cd of 0 leaves the message body empty, at zero
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cd
    {
      get { return _cd; }
      set { _cd = value; }
    }
    /// <summary>
    /// Unknown tags met while decoding are kept here and written back out on re-encoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ITEM_UPDATE")]
  public partial class TSM_ITEM_UPDATE : global::ProtoBuf.IExtensible
  {
    public TSM_ITEM_UPDATE() {}

    private uint _Count = default(uint);
    /// <summary>
    /// Count is tag 1 here, while ItemID is tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Count
    {
      get { return _Count; }
      set { _Count = value; }
    }
    private uint _ItemID = default(uint);
    /// <summary>
    /// ItemID is tag 2 here but tag 1 in TSM_ITEM_DEL: the tag decides the bytes, not the name.
    /// Count 0 with ItemID 7 encodes as just 10 07, two bytes, because the zero Count is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
