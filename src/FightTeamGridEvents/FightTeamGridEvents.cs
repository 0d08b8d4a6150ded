/*
 * The event kinds a fight team grid item raises, and the handler that receives the item, the event
 * kind and the item's data.
 */
namespace FightTeamGridEvents
{
    public enum FTG_EventType
    {
        AnnouncementOnClick = 0,
        MemberInfoOnClick = 1,
        RequestItemAcceptOnClick = 2,
        RequestItemRejectOnClick = 3,
    }

    public delegate void OnEventHandler(FightTeamGridItem gridItem, FTG_EventType eventType, FightTeamGridItemDatabase itemDta);
}
