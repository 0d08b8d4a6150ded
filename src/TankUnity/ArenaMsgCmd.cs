namespace TankUnity
{
    /// <summary>
    /// Commands of the arena buff family (55) as TankNetProtocolDefine registers them: 1 to 4 the
    /// player's own tank, 5 to 7 the viewed units.
    /// </summary>
    public enum ArenaMsgCmd
    {
        SM_HERO_BUFFLIST = 1,
        SM_HERO_ADDBUFF = 2,
        SM_HERO_DELBUFF = 3,
        SM_HERO_UPDATEDURA = 4,
        SM_VIEW_BUFFLIST = 5,
        SM_VIEW_ADDBUFF = 6,
        SM_VIEW_DELBUFF = 7,
    }
}
