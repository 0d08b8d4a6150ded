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

namespace PROTO_ARENA_ITEM
{
    /// <summary>
    /// One battle item the arena server hands out: instance id, standard id, stock, kind
    /// (ArenaGood.sTool, sBoom, sZone), cooldown in milliseconds and its look.
    /// </summary>
    [ProtoContract(Name = @"TArenaItem")]
    public partial class TArenaItem
    {
        [ProtoMember(1)] public string ItemID { get; set; }
        [ProtoMember(2)] public uint StdID { get; set; }
        [ProtoMember(3)] public uint Count { get; set; }
        [ProtoMember(4)] public uint Type { get; set; }
        [ProtoMember(5)] public uint CD { get; set; }
        [ProtoMember(6)] public string Icon { get; set; }
        [ProtoMember(7)] public string Name { get; set; }
    }

    public partial class TSM_ITEM_LIST
    {
        [ProtoMember(1)] public List<TArenaItem> items { get; } = new List<TArenaItem>();
    }
}
