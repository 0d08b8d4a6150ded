// The field of the team mode request OnClickModeTank fills, added to the generated
// protobuf-net class of PROTO_CUSTOMTEAM.
using ProtoBuf;

namespace PROTO_CUSTOMTEAM
{
    public partial class TCM_CHANGE_MODE
    {
        [ProtoMember(1)] public uint mode { get; set; }
    }
}
