// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_SETTING
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_SETTING")]
  public partial class TCM_SETTING : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The Settings list is allocated by its initializer, so it is never null after construction
    /// even when the message carries no entries.
    /// </summary>
    public TCM_SETTING() {}

    /// <summary>
    /// Each TCltSetting is written as its own length-delimited tag-1 entry. An empty list writes
    /// nothing, and decoding appends to whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_SETTING.TCltSetting> _Settings = new global::System.Collections.Generic.List<global::PROTO_SETTING.TCltSetting>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_SETTING.TCltSetting> Settings
    {
      get { return _Settings; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCltSetting")]
  public partial class TCltSetting : global::ProtoBuf.IExtensible
  {
    public TCltSetting() {}

    private int _Id = default(int);
    /// <summary>
    /// Both fields are left out when they are zero. A setting whose Value is 0 therefore decodes
    /// the same as one that sent no Value at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _Value = default(int);
    /// <summary>
    /// Value is an int in TwosComplement form, so a negative number is sign-extended to a ten-byte
    /// varint. Value = -1 costs ten bytes plus the key, while Value = 1 costs one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_SETTING")]
  public partial class TSM_SETTING : global::ProtoBuf.IExtensible
  {
    public TSM_SETTING() {}

    /// <summary>
    /// This has the same shape and tag as TCM_SETTING.Settings, and contract names never go on the
    /// wire. The same bytes therefore decode into either class, and only the message type chosen by
    /// the reader tells them apart.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_SETTING.TCltSetting> _Settings = new global::System.Collections.Generic.List<global::PROTO_SETTING.TCltSetting>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_SETTING.TCltSetting> Settings
    {
      get { return _Settings; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This keeps tags the contract lacks, so data from a wider schema round-trips instead of being
    /// dropped.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
