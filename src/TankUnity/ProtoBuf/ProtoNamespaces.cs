// Protocol namespaces the scripts import but take no type from (their messages are not used by the client).

namespace PROTO_ACTIVITY
{
}

namespace PROTO_ARENA_MSG
{
}

namespace PROTO_BASE
{
}

namespace PROTO_BIGGAME_ACTIVITY
{
}

namespace PROTO_BIGGAME_ACTIVITY_KING
{
}

namespace PROTO_BIGGAME_ACTIVITY_PVE
{
}

namespace PROTO_BIGGAME_ACTIVITY_PVP
{
}

namespace PROTO_BODY
{
}

namespace PROTO_BUY_ITEM
{
}

namespace PROTO_COMBAT
{
}

namespace PROTO_COMMONITEM
{
}

namespace PROTO_DEPOTSVR
{
}

namespace PROTO_GLOBLE_DAMO
{
}

namespace PROTO_HALL
{
}

namespace PROTO_ITEM
{
}

namespace PROTO_ITEM_ENTITY
{
}

namespace PROTO_LOGIN.PARA
{
}

namespace PROTO_LOGIN.PARA.BACK
{
}

namespace PROTO_MENU
{
}

namespace PROTO_ORNAMENT
{
}

namespace PROTO_PLAYER
{
}

namespace PROTO_REFERENCE
{
}

namespace PROTO_SERVICE_RECHARGE_ACTIVITY
{
}

namespace PROTO_SKILL
{
}

namespace PROTO_USER_COMMON
{
}

namespace PMessage
{
}
