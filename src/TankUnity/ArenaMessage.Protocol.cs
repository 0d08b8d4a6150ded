// The fields of the arena requests ArenaMessage and USpeeker fill, and of the fight property
// records PropertyParser reads, added to the generated protobuf-net classes of their namespaces.
using System.Collections.Generic;
using ProtoBuf;

namespace PROTO_ARENA_LOGIC
{
    public partial class TCM_ARENA_MOVE
    {
        [ProtoMember(1)] public TClt3DPosition Destination { get; set; }
        [ProtoMember(2)] public float Orientation { get; set; }
    }

    public partial class TCM_ARENA_TURRET
    {
        [ProtoMember(1)] public float Angle { get; set; }
    }

    public partial class TCM_ARENA_ATTACK
    {
        [ProtoMember(1)] public uint attackType { get; set; }
        [ProtoMember(2)] public float Angle { get; set; }
        [ProtoMember(3)] public TClt3DPosition Position { get; set; }
        [ProtoMember(4)] public int stdItem { get; set; }
        [ProtoMember(5)] public List<TargetIndexs> indexs { get; } = new List<TargetIndexs>();
    }

    public partial class TCM_ARENA_ATTACKOK
    {
        [ProtoMember(1)] public uint attackType { get; set; }
        [ProtoMember(2)] public int PartIndex { get; set; }
        [ProtoMember(3)] public int stdItem { get; set; }
        [ProtoMember(4)] public TClt3DPosition Position { get; set; }
        [ProtoMember(5)] public List<TargetIndexs> indexs { get; } = new List<TargetIndexs>();
    }

    public partial class TCM_ARENA_USEITEM
    {
        [ProtoMember(1)] public int stdItem { get; set; }
    }

    public partial class TCM_ARENA_TRIGGER
    {
        [ProtoMember(1)] public uint TrapIndex { get; set; }
    }

    public partial class TCM_ARENA_VOICE
    {
        [ProtoMember(1)] public uint flag { get; set; }
        [ProtoMember(2)] public string voice { get; set; }
    }

    public partial class TCM_ARENA_USE_ACT_SKILL
    {
        [ProtoMember(1)] public uint MenberID { get; set; }
        [ProtoMember(2)] public uint SkillID { get; set; }
        [ProtoMember(3)] public uint SkillLevel { get; set; }
    }

}

namespace PROTO_ARENA_LOAD
{
    public partial class TCM_ARENA_LOAD_PROGRESS
    {
        [ProtoMember(1)] public uint Progress { get; set; }
    }
}

namespace PROTO_ARENA_FIGHTPROP
{
    /// <summary>
    /// One fight property: its EmFightProp id and value.
    /// </summary>
    public partial class TFightProp
    {
        [ProtoMember(1)] public int PropID { get; set; }
        [ProtoMember(2)] public int Value { get; set; }
    }

    /// <summary>
    /// One fight flag: its EmFightFlag id and whether it is set.
    /// </summary>
    public partial class TFightFlag
    {
        [ProtoMember(1)] public int FlagID { get; set; }
        [ProtoMember(2)] public bool Value { get; set; }
    }
}

