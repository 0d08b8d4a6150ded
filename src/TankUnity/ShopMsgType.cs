namespace TankUnity
{
    /// <summary>
    /// Commands BuyPanelController reads (GameMessageEvent positions). Closing the buy panel and
    /// refusing a purchase both hide the confirm panel, so they are one command.
    /// </summary>
    public static class ShopMsgType
    {
        public const int GoldUpdate = 30;           // UI_Depot_DataUpdate_Silver
        public const int RmbUpdate = 40;            // UI_Depot_DataUpdata_Gold
        public const int CanBuy = 217;              // UI_BuyPanel_Open
        public const int CanNotBuy = 218;           // UI_BuyPanel_Close
        public const int CloseBuyPanel = CanNotBuy;
        public const int Businesslist_Mine = 219;   // UI_BuyPanel_Init
    }
}
