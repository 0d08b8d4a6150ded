// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ARENA_LOAD
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TArenaLoadHero")]
  public partial class TArenaLoadHero : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One instance is built for each record found under tag 2 of TSM_ARENA_LOAD_BEGIN. Each entry
    /// of Heros is a separate object even when two records carry the same values.
    /// </summary>
    public TArenaLoadHero() {}

    private uint _Camp = default(uint);
    /// <summary>
    /// Tags 1 to 9 follow declaration order here. Every key fits in one byte, because (tag &lt;&lt;
    /// 3) stays below 128 up to tag 15. Camp 2 encodes as 08 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Camp
    {
      get { return _Camp; }
      set { _Camp = value; }
    }
    private uint _EvolutionLevel = default(uint);
    /// <summary>
    /// EvolutionLevel and Level are separate varints at tags 2 and 4. Nothing in this class ties
    /// one to the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"EvolutionLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint EvolutionLevel
    {
      get { return _EvolutionLevel; }
      set { _EvolutionLevel = value; }
    }
    private uint _Index = default(uint);
    /// <summary>
    /// Index 0 is the default and is never written. A hero whose Index is 0 and a hero that sent no
    /// Index decode the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private uint _Level = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private bool _LoadReady = false;
    /// <summary>
    /// A true LoadReady is written as 28 01, since the key is (5 &lt;&lt; 3) | 0 = 40 = 0x28. False
    /// is the default and writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"LoadReady", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool LoadReady
    {
      get { return _LoadReady; }
      set { _LoadReady = value; }
    }
    /// <summary>
    /// Name starts as "" rather than null, so a hero decoded without tag 6 still has a non-null
    /// Name. A non-empty name goes out as key 0x32, then a varint byte count of its UTF-8 form,
    /// then those bytes: "abc" becomes 32 03 61 62 63.
    /// </summary>
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private bool _Online = false;
    /// <summary>
    /// Online true is written as 38 01. False is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Online", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool Online
    {
      get { return _Online; }
      set { _Online = value; }
    }
    private uint _Progress = default(uint);
    /// <summary>
    /// Progress is a uint at tag 8 (key 0x40), and nothing here limits its range. 100 encodes as 40
    /// 64, while 200 needs two value bytes: 40 C8 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Progress
    {
      get { return _Progress; }
      set { _Progress = value; }
    }
    private uint _StdTankID = default(uint);
    /// <summary>
    /// StdTankID at tag 9 uses key 0x48. Values from 128 to 16383 take two varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"StdTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StdTankID
    {
      get { return _StdTankID; }
      set { _StdTankID = value; }
    }
    /// <summary>
    /// Keeps unknown tags found while decoding a hero record, so they are written back when the
    /// hero is encoded again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_LOAD_PROGRESS")]
  public partial class TCM_ARENA_LOAD_PROGRESS : global::ProtoBuf.IExtensible
  {
    public TCM_ARENA_LOAD_PROGRESS() {}

    /// <summary>
    /// This field has no initializer, but it still starts at 0 by the language default. That equals
    /// its DefaultValue, so 0 is left out just as in fields with an explicit initializer.
    /// </summary>
    private uint _Progress;
    /// <summary>
    /// Progress 50 gives the body 08 32. Progress 0 gives an empty body.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Progress
    {
      get { return _Progress; }
      set { _Progress = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_LOAD_BEGIN")]
  public partial class TSM_ARENA_LOAD_BEGIN : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_LOAD_BEGIN() {}

    private uint _battle_type = default(uint);
    /// <summary>
    /// battle_type, mapid, MapMode and sky are plain varints at tags 1, 3, 4 and 6. Any of them
    /// equal to 0 adds no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battle_type
    {
      get { return _battle_type; }
      set { _battle_type = value; }
    }
    /// <summary>
    /// The list is read-only and never null. Decoding appends each hero in the order received.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_LOAD.TArenaLoadHero> _Heros = new global::System.Collections.Generic.List<global::PROTO_ARENA_LOAD.TArenaLoadHero>();
    /// <summary>
    /// Each hero is nested under key 0x12 with a length prefix. A hero with every field at its
    /// default still costs two bytes, 12 00, and still becomes an element, so Heros.Count matches
    /// the number of hero records received.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"Heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_LOAD.TArenaLoadHero> Heros
    {
      get { return _Heros; }
    }
    private uint _mapid = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mapid
    {
      get { return _mapid; }
      set { _mapid = value; }
    }
    private uint _MapMode = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"MapMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint MapMode
    {
      get { return _MapMode; }
      set { _MapMode = value; }
    }
    private string _MapName = "";
    /// <summary>
    /// MapName defaults to "" and is left out when empty. Otherwise it is written as key 0x2A, then
    /// a length, then the UTF-8 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"MapName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string MapName
    {
      get { return _MapName; }
      set { _MapName = value; }
    }
    private uint _sky = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sky", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sky
    {
      get { return _sky; }
      set { _sky = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_LOAD_MESSAGE")]
  public partial class TSM_ARENA_LOAD_MESSAGE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The contract declares no fields, so encoding an instance yields zero bytes. Decoding any
    /// body gives an object with nothing set, and any tags present in the input land only in
    /// extensionObject.
    /// </summary>
    public TSM_ARENA_LOAD_MESSAGE() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_LOAD_ONLINE")]
  public partial class TSM_ARENA_LOAD_ONLINE : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_LOAD_ONLINE() {}

    private uint _Index = default(uint);
    /// <summary>
    /// Index 3 with Online true encodes as 08 03 10 01. Index 0 with Online false gives an empty
    /// body.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private bool _Online = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Online", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool Online
    {
      get { return _Online; }
      set { _Online = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_LOAD_PROGRESS")]
  public partial class TSM_ARENA_LOAD_PROGRESS : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_LOAD_PROGRESS() {}

    private uint _Index = default(uint);
    /// <summary>
    /// Index is tag 1 and Progress is tag 2, so Index 1 with Progress 100 encodes as 08 01 10 64,
    /// four bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private uint _Progress = default(uint);
    /// <summary>
    /// Progress is tag 2 here but tag 1 in TCM_ARENA_LOAD_PROGRESS. Bytes of that message read with
    /// this type would put the progress value into Index.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Progress
    {
      get { return _Progress; }
      set { _Progress = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_LOAD_READY")]
  public partial class TSM_ARENA_LOAD_READY : global::ProtoBuf.IExtensible
  {
    public TSM_ARENA_LOAD_READY() {}

    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private bool _Ready = false;
    /// <summary>
    /// Ready true is written as 10 01. With Index 0 and Ready false the body is empty, which
    /// decodes the same as zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Ready", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool Ready
    {
      get { return _Ready; }
      set { _Ready = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
