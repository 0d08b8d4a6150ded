namespace TankUnity
{
    /// <summary>
    /// Which team action the confirm panel asks about.
    /// </summary>
    public enum TeamPanelPressType
    {
        TPPT_Quit,
        TPPT_Del,
        TPPT_Change,
        TPPT_Destory,
    }
}
