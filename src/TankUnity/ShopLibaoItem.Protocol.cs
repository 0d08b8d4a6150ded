// The gift pack records ShopLibaoItem shows besides NOTNECESSARILYITEM: the items a pack always
// gives (INEVITABLEITEM) and the items a purchase gave (GETITEMLIST), as protobuf-net contracts
// of PROTO_GIFTPACKAGESHOP.
using ProtoBuf;

namespace PROTO_GIFTPACKAGESHOP
{
    [ProtoContract(Name = @"INEVITABLEITEM")]
    public partial class INEVITABLEITEM : IExtensible
    {
        [ProtoMember(1)] public uint itemID { get; set; }
        [ProtoMember(2)] public uint itemNum { get; set; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = @"GETITEMLIST")]
    public partial class GETITEMLIST : IExtensible
    {
        [ProtoMember(1)] public uint ID { get; set; }
        [ProtoMember(2)] public uint Num { get; set; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
