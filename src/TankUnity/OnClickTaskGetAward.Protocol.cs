// The field of the task award request OnClickTaskGetAward fills, added to the generated
// protobuf-net class of PROTO_TASK_INFO.
using ProtoBuf;

namespace PROTO_TASK_INFO
{
    public partial class TCM_TASK_DRAW
    {
        [ProtoMember(1)] public uint id { get; set; }
    }
}
