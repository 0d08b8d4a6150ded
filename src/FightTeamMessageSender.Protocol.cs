// The fields of the fight-team requests FightTeamMessageSender fills, added to the generated
// protobuf-net classes of PROTO_CORPS.
using ProtoBuf;

namespace PROTO_CORPS
{
    public partial class TCM_CORPS_COMMOND_APPLY_LIST
    {
        [ProtoMember(1)] public uint page { get; set; }
    }

    public partial class TCM_CORPS_COMMOND_CHANGE_TYPE
    {
        [ProtoMember(1)] public uint type { get; set; }
    }
}
