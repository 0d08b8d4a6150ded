// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_CHANNEL_GIFT
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CHANNEL_GIFT_INSTANCE")]
  public partial class CHANNEL_GIFT_INSTANCE : global::ProtoBuf.IExtensible
  {
    public CHANNEL_GIFT_INSTANCE() {}

    /// <summary>
    /// Starting at "" rather than null means readers of content get an empty string when the field
    /// was absent. Because the DefaultValue is also "", an empty content is never written, so the
    /// receiver sees "" either way.
    /// </summary>
    private string _content = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    private uint _icon_id = default(uint);
    /// <summary>
    /// Field 2 is written as a plain varint (TwosComplement) after the key byte 0x10, which is (2
    /// &lt;&lt; 3) | 0. For example, icon_id 300 goes out as 10 AC 02. An icon_id of 0 matches the
    /// DefaultValue and is left out entirely, so a receiver can't tell 0 from absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }
    /// <summary>
    /// The list is created once and exposed without a setter, so protobuf-net adds each decoded
    /// entry to this same instance. Deserializing into an object that already holds entries appends
    /// rather than replaces, and a caller reusing an instance must Clear it first. The getter never
    /// returns null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem> _items = new global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem>();
    /// <summary>
    /// Each element is its own length-delimited occurrence of field 3, with no packing. An empty
    /// list writes nothing at all. The element type is declared in the PROTO_CORPS_LEAGUE
    /// namespace, so a change to that contract changes what this message carries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CORPS_LEAGUE.TGiftItem> items
    {
      get { return _items; }
    }
    private uint _state = default(uint);
    /// <summary>
    /// state travels as an unsigned varint at field 4. Nothing here ties it to the
    /// CHANNEL_GIFT_STATE enum below, so comparing the two needs a cast. A state of 0 equals the
    /// DefaultValue and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint state
    {
      get { return _state; }
      set { _state = value; }
    }
    private string _title = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private uint _type = default(uint);
    /// <summary>
    /// This type is field 6 of CHANNEL_GIFT_INSTANCE. It is a separate field from the type members
    /// of TCM_CHANNEL_GIFT_COMMOND_GET and TSM_CHANNEL_GIFT_GET, which sit at tag 2 in their own
    /// messages. Moving it to a different tag breaks decoding on the other side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The extension store starts null and is created by Extensible.GetExtensionObject only when it
    /// is called with createIfMissing true. It keeps any fields the sender includes that this
    /// contract doesn't declare, so they survive a decode and re-encode round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, reachable only through an IExtensible
    /// reference and not on the class type itself.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// On the wire an enum is the varint of its numeric value. The ProtoEnum and ProtoContract names
  /// only label it in schema output.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CHANNEL_GIFT_STATE")]
  public enum CHANNEL_GIFT_STATE
  {
    /// <summary>
    /// Value 0 is also default(CHANNEL_GIFT_STATE), so a field of this enum type holding this
    /// member would be treated as unset and omitted on write.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ACTIVE_UC_CHANNEL_GIFT_CAN_FTECH")]
    ACTIVE_UC_CHANNEL_GIFT_CAN_FTECH = 0
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHANNEL_GIFT_COMMOND_GET")]
  public partial class TCM_CHANNEL_GIFT_COMMOND_GET : global::ProtoBuf.IExtensible
  {
    public TCM_CHANNEL_GIFT_COMMOND_GET() {}

    /// <summary>
    /// channel is field 1 here, in TCM_CHANNEL_GIFT_COMMOND_INFO and in TSM_CHANNEL_GIFT_ECHO. An
    /// empty string matches the DefaultValue and is not written.
    /// </summary>
    private string _channel = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private uint _type = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_CHANNEL_GIFT_COMMOND_INFO")]
  public partial class TCM_CHANNEL_GIFT_COMMOND_INFO : global::ProtoBuf.IExtensible
  {
    public TCM_CHANNEL_GIFT_COMMOND_INFO() {}

    /// <summary>
    /// channel is this message's only field. Left at "", the whole message serializes to zero
    /// bytes.
    /// </summary>
    private string _channel = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHANNEL_GIFT_ECHO")]
  public partial class TSM_CHANNEL_GIFT_ECHO : global::ProtoBuf.IExtensible
  {
    public TSM_CHANNEL_GIFT_ECHO() {}

    private string _channel = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHANNEL_GIFT_GET")]
  public partial class TSM_CHANNEL_GIFT_GET : global::ProtoBuf.IExtensible
  {
    public TSM_CHANNEL_GIFT_GET() {}

    private int _result = default(int);
    /// <summary>
    /// result is a signed int written as a plain varint, not zigzag. A negative value such as -1
    /// takes ten bytes (FF FF FF FF FF FF FF FF FF 01), while 0 is skipped as the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private uint _type = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_CHANNEL_GIFT_INFO")]
  public partial class TSM_CHANNEL_GIFT_INFO : global::ProtoBuf.IExtensible
  {
    public TSM_CHANNEL_GIFT_INFO() {}

    /// <summary>
    /// Holds the gifts in the order they arrive on the wire. The same append-on-decode rule applies
    /// as for items above. A message with no gifts leaves the list empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_CHANNEL_GIFT.CHANNEL_GIFT_INSTANCE> _gifts = new global::System.Collections.Generic.List<global::PROTO_CHANNEL_GIFT.CHANNEL_GIFT_INSTANCE>();
    [global::ProtoBuf.ProtoMember(1, Name=@"gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_CHANNEL_GIFT.CHANNEL_GIFT_INSTANCE> gifts
    {
      get { return _gifts; }
    }
    private int _vip_state = default(int);
    /// <summary>
    /// vip_state is signed and varint-encoded like result in TSM_CHANNEL_GIFT_GET. Negative values
    /// cost ten bytes and 0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vip_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vip_state
    {
      get { return _vip_state; }
      set { _vip_state = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
