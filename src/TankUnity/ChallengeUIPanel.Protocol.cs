// The challenge line-up (the main tank and the tanks chosen) ChallengeUIPanel and its tank items
// read, added to the generated protobuf-net classes of PROTO_CLIENT_CHALLENGE.
using System.Collections.Generic;
using ProtoBuf;

namespace PROTO_CLIENT_CHALLENGE
{
    public partial class TSM_SELECT_TANK
    {
        [ProtoMember(1)] public uint MainTank { get; set; }
        [ProtoMember(2)] public List<uint> Tanks { get; } = new List<uint>();
    }
}
