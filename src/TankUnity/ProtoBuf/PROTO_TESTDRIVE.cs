// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_TESTDRIVE
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StdItem")]
  public partial class StdItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Parameterless constructor used by protobuf-net when it creates the object before filling in
    /// fields.
    /// </summary>
    public StdItem() {}

    /// <summary>
    /// Starts at 0, which is also what id reads as when field 1 is missing from a message.
    /// </summary>
    private uint _id = default(uint);
    /// <summary>
    /// Only the field number 1 goes on the wire. The Name strings and property names do not, so
    /// renaming is safe but changing the number breaks decoding against the server. Because
    /// DefaultValue is 0, protobuf-net does not write id when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _num = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// Keeps any wire fields this class has no member for, so they are written out again when the
    /// object is re-serialized. Extensible.GetExtensionObject creates the store only when called
    /// with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TESTDRIVE_INFO")]
  public partial class TSM_TESTDRIVE_INFO : global::ProtoBuf.IExtensible
  {
    public TSM_TESTDRIVE_INFO() {}

    /// <summary>
    /// All four fields are optional varints that default to 0. A message that omits them decodes
    /// exactly like one that sends zeros.
    /// </summary>
    private uint _count = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private uint _state = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint state
    {
      get { return _state; }
      set { _state = value; }
    }
    private uint _tankid = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tankid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tankid
    {
      get { return _tankid; }
      set { _tankid = value; }
    }
    private uint _tankitemid = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tankitemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tankitemid
    {
      get { return _tankitemid; }
      set { _tankitemid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_TESTDRIVE_ITEM")]
  public partial class TSM_TESTDRIVE_ITEM : global::ProtoBuf.IExtensible
  {
    public TSM_TESTDRIVE_ITEM() {}

    /// <summary>
    /// Repeated field 1: each StdItem is its own length-delimited sub-message. The list is created
    /// with the object and has no setter, so protobuf-net adds decoded entries to it, and
    /// deserializing into an existing instance appends to what is already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_TESTDRIVE.StdItem> _items = new global::System.Collections.Generic.List<global::PROTO_TESTDRIVE.StdItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_TESTDRIVE.StdItem> items
    {
      get { return _items; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
