// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ARENA_FIGHTPROP
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TFightFlag")]
  public partial class TFightFlag : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A flag pairs an int id with a bool; only tags 1 and 2 identify its fields on the wire.
    /// </summary>
    public TFightFlag() {}

    /// <summary>
    /// No initializer is needed: an int field starts at 0, which equals the DefaultValue, so 0 is
    /// never written.
    /// </summary>
    private int _FlagID;
    /// <summary>
    /// TwosComplement on an int writes a varint, so a negative FlagID such as -1 takes ten bytes
    /// while small positive ids take one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FlagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int FlagID
    {
      get { return _FlagID; }
      set { _FlagID = value; }
    }
    private bool _Value;
    /// <summary>
    /// A bool is written as a varint 0 or 1. False is the default and is left out, so a flag sent
    /// as false reads the same as a flag sent without a value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TFightProp")]
  public partial class TFightProp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same two-field shape as TFightFlag, but Value is an int, so each prop is a numeric id with a
    /// numeric value; negative numbers cost ten bytes in both fields.
    /// </summary>
    public TFightProp() {}

    private int _PropID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int PropID
    {
      get { return _PropID; }
      set { _PropID = value; }
    }
    private int _Value;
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_HERO_PROPCHANGE")]
  public partial class TSM_HERO_PROPCHANGE : global::ProtoBuf.IExtensible
  {
    public TSM_HERO_PROPCHANGE() {}

    /// <summary>
    /// Both repeated lists are getter-only and decode by adding elements, so a message that carries
    /// only flags leaves props empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightFlag> _flags = new global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightFlag>();
    [global::ProtoBuf.ProtoMember(1, Name=@"flags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightFlag> flags
    {
      get { return _flags; }
    }
    /// <summary>
    /// props is tag 2 here and in TSM_HERO_PROPLIST. The two hero messages share the same layout,
    /// so the same bytes decode as either one.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightProp> _props = new global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightProp>();
    [global::ProtoBuf.ProtoMember(2, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightProp> props
    {
      get { return _props; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_HERO_PROPLIST")]
  public partial class TSM_HERO_PROPLIST : global::ProtoBuf.IExtensible
  {
    public TSM_HERO_PROPLIST() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightFlag> _flags = new global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightFlag>();
    [global::ProtoBuf.ProtoMember(1, Name=@"flags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightFlag> flags
    {
      get { return _flags; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightProp> _props = new global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightProp>();
    [global::ProtoBuf.ProtoMember(2, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightProp> props
    {
      get { return _props; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_VIEW_PROPCHANGE")]
  public partial class TSM_VIEW_PROPCHANGE : global::ProtoBuf.IExtensible
  {
    public TSM_VIEW_PROPCHANGE() {}

    /// <summary>
    /// flags keeps tag 1, but objid takes tag 2 and props moves to tag 3, so this view message is
    /// not laid out like the hero messages.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightFlag> _flags = new global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightFlag>();
    [global::ProtoBuf.ProtoMember(1, Name=@"flags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightFlag> flags
    {
      get { return _flags; }
    }
    /// <summary>
    /// Left out when 0, so a missing objid reads as 0.
    /// </summary>
    private uint _objid = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint objid
    {
      get { return _objid; }
      set { _objid = value; }
    }
    /// <summary>
    /// Repeated elements are added in the order they arrive, so the list order follows the sender's
    /// order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightProp> _props = new global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightProp>();
    [global::ProtoBuf.ProtoMember(3, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_FIGHTPROP.TFightProp> props
    {
      get { return _props; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
