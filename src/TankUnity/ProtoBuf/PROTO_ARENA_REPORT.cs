// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ARENA_REPORT
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCampReport")]
  public partial class TCampReport : global::ProtoBuf.IExtensible
  {
    public TCampReport() {}

    private uint _CampID = default(uint);
    /// <summary>
    /// CampID is a varint under tag 1. TwosComplement on a uint writes the plain unsigned varint,
    /// and because 0 equals the DefaultValue it is skipped, so a reader cannot tell camp 0 from an
    /// absent camp.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CampID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint CampID
    {
      get { return _CampID; }
      set { _CampID = value; }
    }
    /// <summary>
    /// The list is created once and never replaced. protobuf-net appends each decoded entry to it,
    /// so code fills it with Add, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TReportField> _Fields = new global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TReportField>();
    /// <summary>
    /// Each TReportField is written as its own length-delimited record under tag 2 (key byte 0x12),
    /// in list order. Entries with the same ID are all kept; none are merged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"Fields", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TReportField> Fields
    {
      get { return _Fields; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unrecognised tags land in the extension buffer created here on demand, so decoding does not
    /// fail on them and re-encoding keeps them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TPlayerCampInfoUnit")]
  public partial class TPlayerCampInfoUnit : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Deserialization constructs through this public parameterless constructor before any member
    /// is set, so the field initializers give the starting state.
    /// </summary>
    public TPlayerCampInfoUnit() {}

    private uint _camp = default(uint);
    /// <summary>
    /// camp, IndexID and IsBuyedCommodity are independent unsigned varints under tags 1 to 3, and
    /// each is omitted from the bytes when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint camp
    {
      get { return _camp; }
      set { _camp = value; }
    }
    private uint _IndexID = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IndexID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint IndexID
    {
      get { return _IndexID; }
      set { _IndexID = value; }
    }
    private uint _IsBuyedCommodity = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"IsBuyedCommodity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint IsBuyedCommodity
    {
      get { return _IsBuyedCommodity; }
      set { _IsBuyedCommodity = value; }
    }
    private int _Mutation = default(int);
    /// <summary>
    /// Mutation is the only signed field. TwosComplement sign-extends negatives to 64 bits, so
    /// Mutation = -1 costs ten varint bytes, where ZigZag would have needed one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Mutation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Mutation
    {
      get { return _Mutation; }
      set { _Mutation = value; }
    }
    private string _SummonerID = "";
    /// <summary>
    /// SummonerID sits at tag 5 here, but at tag 3 in TPlayerReport and at tag 2 in the
    /// player-update and killer messages, so the numbers must be matched per message, not by name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"SummonerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SummonerID
    {
      get { return _SummonerID; }
      set { _SummonerID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TPlayerReport")]
  public partial class TPlayerReport : global::ProtoBuf.IExtensible
  {
    public TPlayerReport() {}

    private uint _CampID = default(uint);
    /// <summary>
    /// Tags 1 and 2 match TCampReport's layout, so bytes written for a camp report decode here with
    /// CampID and Fields filled and both summoner strings left empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CampID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint CampID
    {
      get { return _CampID; }
      set { _CampID = value; }
    }
    /// <summary>
    /// Each object owns its own list. Adding the same TReportField instance to two reports shares
    /// that one instance between them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TReportField> _Fields = new global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TReportField>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Fields", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TReportField> Fields
    {
      get { return _Fields; }
    }
    private string _SummonerID = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SummonerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SummonerID
    {
      get { return _SummonerID; }
      set { _SummonerID = value; }
    }
    private string _SummonerName = "";
    /// <summary>
    /// An empty SummonerName is omitted. A non-empty one is written as key byte 0x22 (tag 4,
    /// length-delimited), followed by its UTF-8 byte length and bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"SummonerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SummonerName
    {
      get { return _SummonerName; }
      set { _SummonerName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TReportField")]
  public partial class TReportField : global::ProtoBuf.IExtensible
  {
    public TReportField() {}

    private uint _ID = default(uint);
    /// <summary>
    /// Worked example: ID = 3 and Value = 0 encode as the two bytes 08 03, because field 1's key is
    /// 0x08 and Value is skipped at its default of 0. ID = 300 would take three bytes: 08 AC 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private uint _Value = default(uint);
    /// <summary>
    /// Value is unsigned, so a negative number cannot be carried. Larger numbers simply take more
    /// varint bytes, up to five for uint.MaxValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_REPORT_CAMP_UPDATE")]
  public partial class TSM_REPORT_CAMP_UPDATE : global::ProtoBuf.IExtensible
  {
    public TSM_REPORT_CAMP_UPDATE() {}

    private uint _CampID = default(uint);
    /// <summary>
    /// The tag layout (CampID 1, Fields 2) matches TCampReport, so the two types are
    /// interchangeable on the wire; only the contract name differs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CampID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint CampID
    {
      get { return _CampID; }
      set { _CampID = value; }
    }
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TReportField> _Fields = new global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TReportField>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Fields", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TReportField> Fields
    {
      get { return _Fields; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_REPORT_INIT")]
  public partial class TSM_REPORT_INIT : global::ProtoBuf.IExtensible
  {
    public TSM_REPORT_INIT() {}

    /// <summary>
    /// The two report lists are repeated tags 1 and 2. Their entries may be interleaved in the
    /// stream, and protobuf-net still appends each one to its own list in arrival order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TCampReport> _CampReport = new global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TCampReport>();
    [global::ProtoBuf.ProtoMember(1, Name=@"CampReport", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TCampReport> CampReport
    {
      get { return _CampReport; }
    }
    /// <summary>
    /// PlayerReport starts empty rather than null, so an init message with no players decodes to a
    /// list with Count 0.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TPlayerReport> _PlayerReport = new global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TPlayerReport>();
    [global::ProtoBuf.ProtoMember(2, Name=@"PlayerReport", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TPlayerReport> PlayerReport
    {
      get { return _PlayerReport; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_REPORT_KILLER")]
  public partial class TSM_REPORT_KILLER : global::ProtoBuf.IExtensible
  {
    public TSM_REPORT_KILLER() {}

    private uint _SceneIndex = default(uint);
    /// <summary>
    /// SceneIndex is sent as an unsigned varint under tag 1 and is skipped when 0, so index 0 and a
    /// missing index decode the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"SceneIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SceneIndex
    {
      get { return _SceneIndex; }
      set { _SceneIndex = value; }
    }
    private string _SummonerID = "";
    /// <summary>
    /// An empty SummonerID is not sent, so receivers see an empty string both when it was cleared
    /// and when it was never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SummonerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SummonerID
    {
      get { return _SummonerID; }
      set { _SummonerID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_REPORT_PLAYER_UPDATE")]
  public partial class TSM_REPORT_PLAYER_UPDATE : global::ProtoBuf.IExtensible
  {
    public TSM_REPORT_PLAYER_UPDATE() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TReportField> _Fields = new global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TReportField>();
    /// <summary>
    /// Here Fields takes tag 1 and SummonerID tag 2, unlike TPlayerReport, where tag 1 is the
    /// varint CampID. The bytes of one message therefore do not decode as the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"Fields", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TReportField> Fields
    {
      get { return _Fields; }
    }
    private string _SummonerID = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SummonerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SummonerID
    {
      get { return _SummonerID; }
      set { _SummonerID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_REPORT_UPDATE_PLAYER_CAMP")]
  public partial class TSM_REPORT_UPDATE_PLAYER_CAMP : global::ProtoBuf.IExtensible
  {
    public TSM_REPORT_UPDATE_PLAYER_CAMP() {}

    private readonly global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TPlayerCampInfoUnit> _info = new global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TPlayerCampInfoUnit>();
    /// <summary>
    /// Each TPlayerCampInfoUnit is one repeated tag-1 entry. An update with no units encodes as
    /// zero bytes and decodes to an empty info list, not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_ARENA_REPORT.TPlayerCampInfoUnit> info
    {
      get { return _info; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is the same on-demand extension buffer as in the other contracts: asking with
    /// createIfMissing false returns null until an unknown field has been read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
