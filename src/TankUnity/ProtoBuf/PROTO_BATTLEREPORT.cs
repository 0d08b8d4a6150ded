// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_BATTLEREPORT
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_GET_REPORT")]
  public partial class TCM_GET_REPORT : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Serializing it yields zero bytes, and any fields a peer puts in it are kept only as
    /// extension data.
    /// </summary>
    public TCM_GET_REPORT() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TReportField")]
  public partial class TReportField : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One cell of a report: a numeric ID paired with a text Value. For ID 7 and Value "12" the
    /// bytes are 08 07 12 02 31 32: key 08 (tag 1, varint), the 7, key 12 (tag 2,
    /// length-delimited), length 2, then the two characters.
    /// </summary>
    public TReportField() {}

    /// <summary>
    /// Written as a plain varint; because of DefaultValue, an ID of 0 is left out entirely and the
    /// reader gets 0 back from this initializer, so 0 and absent cannot be told apart.
    /// </summary>
    private uint _ID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Starts as the empty string, which is also its DefaultValue, so an empty Value is not written
    /// and a received message without tag 2 leaves it as the empty string.
    /// </summary>
    private string _Value = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TReportRow")]
  public partial class TReportRow : global::ProtoBuf.IExtensible
  {
    public TReportRow() {}

    /// <summary>
    /// Read-only list behind a getter with no setter, so protobuf-net fills it by adding each tag-1
    /// entry in arrival order; deserializing into a fresh instance starts from the empty list
    /// created here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_BATTLEREPORT.TReportField> _Fields = new global::System.Collections.Generic.List<global::PROTO_BATTLEREPORT.TReportField>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Fields", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_BATTLEREPORT.TReportField> Fields
    {
      get { return _Fields; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_BATTLEREPORT")]
  public partial class TSM_BATTLEREPORT : global::ProtoBuf.IExtensible
  {
    public TSM_BATTLEREPORT() {}

    /// <summary>
    /// Holds the whole report as rows, each row a list of TReportField cells; every row is its own
    /// length-delimited tag-1 entry, so a report of 3 rows with 2 cells each nests 3 row messages
    /// holding 2 field messages apiece.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PROTO_BATTLEREPORT.TReportRow> _Rows = new global::System.Collections.Generic.List<global::PROTO_BATTLEREPORT.TReportRow>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Rows", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PROTO_BATTLEREPORT.TReportRow> Rows
    {
      get { return _Rows; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_RECENTLIST")]
  public partial class TSM_RECENTLIST : global::ProtoBuf.IExtensible
  {
    public TSM_RECENTLIST() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
