// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_CHAT
{
  /// <summary>
  /// This enum contract has a single member at 0. A field of this type holding Value would equal
  /// the enum default and be left off the wire.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CMSG_CHAT")]
  public enum CMSG_CHAT
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Value")]
    Value = 0
  }

  /// <summary>
  /// Its only member is 2, so default(CMSG_CHAT_PRIVATE_NAME) is 0, a number with no named member
  /// here.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CMSG_CHAT_PRIVATE_NAME")]
  public enum CMSG_CHAT_PRIVATE_NAME
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Value")]
    Value = 2
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHAT_PRIVATE_ID")]
  public partial class TCM_CHAT_PRIVATE_ID : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No fields are declared, so a fresh instance serializes to an empty byte array. Any fields
    /// present in a received one go into the extension store instead of being dropped.
    /// </summary>
    public TCM_CHAT_PRIVATE_ID() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHAT_PRIVATE_NAME")]
  public partial class TCM_CHAT_PRIVATE_NAME : global::ProtoBuf.IExtensible
  {
    public TCM_CHAT_PRIVATE_NAME() {}

    /// <summary>
    /// Name is field 1 and Text is field 2 here, but in TSM_CHAT Name is field 2 and Text is field
    /// 3. The two types share member names yet can't be decoded as each other.
    /// </summary>
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private string _Text = "";
    /// <summary>
    /// Strings are written as a length varint followed by UTF-8 bytes. For example, Text "ok" under
    /// field 2 encodes as 12 02 6F 6B, where the key 0x12 is (2 &lt;&lt; 3) | 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHAT_PUBLIC")]
  public partial class TCM_CHAT_PUBLIC : global::ProtoBuf.IExtensible
  {
    public TCM_CHAT_PUBLIC() {}

    /// <summary>
    /// Text is the only field, at tag 1. An empty Text equals the DefaultValue and yields a
    /// zero-byte message.
    /// </summary>
    private string _Text = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHAT")]
  public partial class TSM_CHAT : global::ProtoBuf.IExtensible
  {
    public TSM_CHAT() {}

    /// <summary>
    /// Id is carried as a length-delimited string rather than a number, so it keeps any leading
    /// zeros and is compared as text.
    /// </summary>
    private string _Id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private string _Text = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }
    /// <summary>
    /// Type and Vip are unsigned varints at tags 4 and 5. A value of 0 leaves the field off the
    /// wire, so after decoding, 0 and absent look the same.
    /// </summary>
    private uint _Type = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private uint _Vip = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Vip
    {
      get { return _Vip; }
      set { _Vip = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_SYSMESSAGE")]
  public partial class TSM_SYSMESSAGE : global::ProtoBuf.IExtensible
  {
    public TSM_SYSMESSAGE() {}

    /// <summary>
    /// Text is the only field, at tag 1. An empty Text makes an empty message body.
    /// </summary>
    private string _Text = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
