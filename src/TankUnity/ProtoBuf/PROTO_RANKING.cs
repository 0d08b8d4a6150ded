// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_RANKING
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_RANK_ASK")]
  public partial class TCM_RANK_ASK : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no fields, so it serializes to an empty payload.
    /// </summary>
    public TCM_RANK_ASK() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_RANK_ASK_OTHER")]
  public partial class TCM_RANK_ASK_OTHER : global::ProtoBuf.IExtensible
  {
    public TCM_RANK_ASK_OTHER() {}

    /// <summary>
    /// Starts as "" and is omitted on the wire when it is "". This is the same name and tag-1
    /// layout as TSM_RANK_RESULT.Name.
    /// </summary>
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    /// <summary>
    /// Raw uint under tag 2 with no enum attached in this code. A 0 is not written, so 0 is also
    /// what the receiver sees when the field is absent.
    /// </summary>
    private uint _RankingType = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RankingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint RankingType
    {
      get { return _RankingType; }
      set { _RankingType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_RANK_ERR")]
  public partial class TSM_RANK_ERR : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no fields. Any extra data the sender includes is kept only in the extension object.
    /// </summary>
    public TSM_RANK_ERR() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_RANK_RESULT")]
  public partial class TSM_RANK_RESULT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The fields Name, Index and Value sit under tags 1, 2 and 3, and each is omitted when it
    /// equals its default.
    /// </summary>
    public TSM_RANK_RESULT() {}

    private string _Name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    /// <summary>
    /// Tag 2, varint. Because 0 is the DefaultValue, an Index of 0 is never sent and decodes the
    /// same as no Index.
    /// </summary>
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    /// <summary>
    /// Tag 3, varint. It follows the same 0-is-omitted rule as Index.
    /// </summary>
    private uint _Value = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    /// <summary>
    /// Stores undeclared fields so re-serializing a received result keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
