// The fields of a team chat line SocialChatController shows, added to the generated
// protobuf-net class of PROTO_CORPS (the sender's id and name and the text, as TCM_CORPS_CHAT
// sends it).
using ProtoBuf;

namespace PROTO_CORPS
{
    public partial class TSM_CORPS_CHAT
    {
        [ProtoMember(1)] public string id { get; set; }
        [ProtoMember(2)] public string name { get; set; }
        [ProtoMember(3)] public string chatText { get; set; }
    }
}
