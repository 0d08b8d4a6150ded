// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

namespace PROTO_ARENA_LOGIN
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCM_ARENA_LOGIN")]
  public partial class TCM_ARENA_LOGIN : global::ProtoBuf.IExtensible
  {
    public TCM_ARENA_LOGIN() {}

    private string _loginuserid = "";
    /// <summary>
    /// Field number 1 is what goes on the wire, not the name. With the DefaultValue below, an empty
    /// string is never written, and a message lacking this field decodes to the initializer's empty
    /// string, so the initializer and the DefaultValue must stay equal.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loginuserid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string loginuserid
    {
      get { return _loginuserid; }
      set { _loginuserid = value; }
    }
    private string _loginuserkey = "";
    /// <summary>
    /// Tag 2 follows the same default rule: an empty key is left out of the encoded bytes entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loginuserkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string loginuserkey
    {
      get { return _loginuserkey; }
      set { _loginuserkey = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields read from the stream are kept in extensionObject, which protobuf-net creates
    /// only when createIfMissing is true, so those fields survive a later re-serialize.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TSM_ARENA_LOGINFAIL")]
  public partial class TSM_ARENA_LOGINFAIL : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds the instance through this public parameterless constructor before
    /// filling any member, so it must stay argument-free.
    /// </summary>
    public TSM_ARENA_LOGINFAIL() {}

    private string _errmsg = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"errmsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string errmsg
    {
      get { return _errmsg; }
      set { _errmsg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
