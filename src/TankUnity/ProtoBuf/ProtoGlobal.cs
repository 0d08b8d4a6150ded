// Generated from the protocol definitions (protobuf-net contracts): only the fields the client code uses.

[global::ProtoBuf.ProtoContract(Name=@"ACTIVE_UC_GIF_STATUS")]
public enum ACTIVE_UC_GIF_STATUS
{
  /// <summary>
  /// protobuf-net sends enum members as their integer values and uses the ProtoEnum names only as
  /// labels, so these numbers are what must agree with the server.
  /// </summary>
  [global::ProtoBuf.ProtoEnum(Name=@"ACTIVE_DRAW_NOT_PASS")]
  ACTIVE_DRAW_NOT_PASS = 2,

  [global::ProtoBuf.ProtoEnum(Name=@"ACTIVE_CAN_DRAW")]
  ACTIVE_CAN_DRAW = 4,

  [global::ProtoBuf.ProtoEnum(Name=@"ACTIVE_HAS_DRAW")]
  ACTIVE_HAS_DRAW = 5
}

[global::ProtoBuf.ProtoContract(Name=@"BUY_TYPE")]
public enum BUY_TYPE
{
  [global::ProtoBuf.ProtoEnum(Name=@"BUY_FUEL")]
  BUY_FUEL = 49
}

[global::ProtoBuf.ProtoContract(Name=@"CS_CMD_PROTO_TCOPY")]
public enum CS_CMD_PROTO_TCOPY
{
  [global::ProtoBuf.ProtoEnum(Name=@"BUY_FUEL_GET_INFO_RESPOND")]
  BUY_FUEL_GET_INFO_RESPOND = 0,

  [global::ProtoBuf.ProtoEnum(Name=@"NEWBIE_RECHARGE_REQ")]
  NEWBIE_RECHARGE_REQ = 0
}

/// <summary>
/// As with the other enums here, the numbers are fixed by the protocol and cannot be renumbered
/// freely.
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"PROTO_TCOPY")]
public enum PROTO_TCOPY
{
  [global::ProtoBuf.ProtoEnum(Name=@"SAVE_BUY")]
  SAVE_BUY = 0,

  [global::ProtoBuf.ProtoEnum(Name=@"SAVE_NEWBIE")]
  SAVE_NEWBIE = 74
}

[global::ProtoBuf.ProtoContract(Name=@"PROTO_TYPE")]
public enum PROTO_TYPE
{
  [global::ProtoBuf.ProtoEnum(Name=@"TMD_DEPOT_BARS_GETITEM")]
  TMD_DEPOT_BARS_GETITEM = 3
}

[global::ProtoBuf.ProtoContract(Name=@"ProtocolCmd")]
public enum ProtocolCmd
{
  [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_GIFT_COMMOND_INFO")]
  CHANNEL_GIFT_COMMOND_INFO = 70
}
