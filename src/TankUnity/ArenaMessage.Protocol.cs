// The request fields ArenaMessage fills, and the arena records the battle screens read
// (TargetIndexs in TSM_ARENA_ATTACK.indexs, CommodityInfo in TSM_REPORT_COMMODITYINFOINIT), as
// protobuf-net contracts next to the generated classes of their namespaces.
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

    public partial class TCM_ARENA_USE_ACT_SKILL
    {
        [ProtoMember(1)] public uint MenberID { get; set; }
        [ProtoMember(2)] public uint SkillID { get; set; }
        [ProtoMember(3)] public uint SkillLevel { get; set; }
    }

    /// <summary>
    /// One tank hit by a shot, by arena index.
    /// </summary>
    [ProtoContract(Name = @"TargetIndexs")]
    public partial class TargetIndexs
    {
        [ProtoMember(1)] public uint index { get; set; }
    }

    /// <summary>
    /// A tank or boost on sale in the battle's shop: currencytype 1 is silver, above 1 gold.
    /// </summary>
    [ProtoContract(Name = @"CommodityInfo")]
    public partial class CommodityInfo
    {
        [ProtoMember(1)] public uint commodity { get; set; }
        [ProtoMember(2)] public string name { get; set; }
        [ProtoMember(3)] public string icon { get; set; }
        [ProtoMember(4)] public uint currencytype { get; set; }
        [ProtoMember(5)] public uint price { get; set; }
    }
}

namespace PROTO_ARENA_LOAD
{
    public partial class TCM_ARENA_LOAD_PROGRESS
    {
        [ProtoMember(1)] public uint Progress { get; set; }
    }
}
