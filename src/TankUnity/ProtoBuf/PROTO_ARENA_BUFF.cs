// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ARENA_BUFF
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"THeroBuff")]
  public partial class THeroBuff : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries four unsigned numbers under tags 1 to 4. Only the tag numbers, not the property
    /// names, identify a field on the wire, so the tags must stay as they are for both sides to
    /// agree.
    /// </summary>
    public THeroBuff() {}

    private uint _dura = default(uint);
    /// <summary>
    /// TwosComplement on a uint writes a plain varint. Values up to 127 take one byte after the
    /// field key, 128 takes two, and 0 is not written at all because it equals the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dura", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dura
    {
      get { return _dura; }
      set { _dura = value; }
    }
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _sourceid = default(uint);
    /// <summary>
    /// Tag 3. As with the other fields here, a message without it leaves sourceid at 0, which
    /// cannot be told apart from a 0 that was sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sourceid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sourceid
    {
      get { return _sourceid; }
      set { _sourceid = value; }
    }
    private uint _stdid = default(uint);
    /// <summary>
    /// Tag 4 here, while TViewBuff keeps stdid under tag 2, so the two buff types are not
    /// interchangeable on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stdid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stdid
    {
      get { return _stdid; }
      set { _stdid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passes createIfMissing through, so protobuf-net only creates the extension object when it
    /// has unknown fields to store.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_HERO_ADDBUFF")]
  public partial class TSM_HERO_ADDBUFF : global::ProtoBuf.IExtensible
  {
    public TSM_HERO_ADDBUFF() {}

    /// <summary>
    /// Null until set or read. With DefaultValue(null), a null buff is simply left out, so a reader
    /// must check for null before using it.
    /// </summary>
    private global::PROTO_ARENA_BUFF.THeroBuff _buff = null;
    /// <summary>
    /// DataFormat.Default on a message field writes it as a length-prefixed nested THeroBuff.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_BUFF.THeroBuff buff
    {
      get { return _buff; }
      set { _buff = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_HERO_BUFFLIST")]
  public partial class TSM_HERO_BUFFLIST : global::ProtoBuf.IExtensible
  {
    public TSM_HERO_BUFFLIST() {}

    /// <summary>
    /// A repeated field with no setter: protobuf-net adds each decoded element to this list, which
    /// is never null and stays empty when no buffs arrive. Deserializing into an existing instance
    /// appends to what is already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_BUFF.THeroBuff> _buffs = new global::System.Collections.Generic.List<global::PROTO_ARENA_BUFF.THeroBuff>();
    [global::ProtoBuf.ProtoMember(1, Name=@"buffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_BUFF.THeroBuff> buffs
    {
      // Senders fill the list with Add, since the list itself cannot be replaced.
      get { return _buffs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_HERO_DELBUFF")]
  public partial class TSM_HERO_DELBUFF : global::ProtoBuf.IExtensible
  {
    public TSM_HERO_DELBUFF() {}

    /// <summary>
    /// Only the id travels, under tag 1; no buff body is sent.
    /// </summary>
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_HERO_UPDATEDURA")]
  public partial class TSM_HERO_UPDATEDURA : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no fields, so every field that arrives lands in extensionObject, and a fresh
    /// instance serializes to zero bytes.
    /// </summary>
    public TSM_HERO_UPDATEDURA() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_VIEW_ADDBUFF")]
  public partial class TSM_VIEW_ADDBUFF : global::ProtoBuf.IExtensible
  {
    public TSM_VIEW_ADDBUFF() {}

    /// <summary>
    /// Laid out like TSM_HERO_ADDBUFF, but the nested message is a TViewBuff and objid adds tag 2.
    /// </summary>
    private global::PROTO_ARENA_BUFF.TViewBuff _buff = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::PROTO_ARENA_BUFF.TViewBuff buff
    {
      get { return _buff; }
      set { _buff = value; }
    }
    /// <summary>
    /// Left out when 0, like every uint in this file.
    /// </summary>
    private uint _objid = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint objid
    {
      get { return _objid; }
      set { _objid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_VIEW_BUFFLIST")]
  public partial class TSM_VIEW_BUFFLIST : global::ProtoBuf.IExtensible
  {
    public TSM_VIEW_BUFFLIST() {}

    /// <summary>
    /// objid under tag 2 may arrive before or after the repeated buffs under tag 1; the reader does
    /// not depend on field order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_BUFF.TViewBuff> _buffs = new global::System.Collections.Generic.List<global::PROTO_ARENA_BUFF.TViewBuff>();
    [global::ProtoBuf.ProtoMember(1, Name=@"buffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_BUFF.TViewBuff> buffs
    {
      // Getter only, so it is never null; an empty list is written as nothing at all.
      get { return _buffs; }
    }
    private uint _objid = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint objid
    {
      get { return _objid; }
      set { _objid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_VIEW_DELBUFF")]
  public partial class TSM_VIEW_DELBUFF : global::ProtoBuf.IExtensible
  {
    public TSM_VIEW_DELBUFF() {}

    /// <summary>
    /// Tag 1, with objid at tag 2; both are left out when 0.
    /// </summary>
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _objid = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint objid
    {
      get { return _objid; }
      set { _objid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TViewBuff")]
  public partial class TViewBuff : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Example: a THeroBuff with stdid 7 writes it under tag 4. Read as a TViewBuff, tag 4 is
    /// unknown, so it goes to extensionObject and stdid stays 0.
    /// </summary>
    public TViewBuff() {}

    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _stdid = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stdid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stdid
    {
      get { return _stdid; }
      set { _stdid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
