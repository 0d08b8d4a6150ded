// The rows of a battle report ZhanBaoPanelUI shows, added to the generated protobuf-net class
// of PROTO_BATTLEREPORT.
using System.Collections.Generic;
using ProtoBuf;

namespace PROTO_BATTLEREPORT
{
    public partial class TSM_BATTLEREPORT
    {
        [ProtoMember(1)] public List<TReportRow> Rows { get; } = new List<TReportRow>();
    }
}
