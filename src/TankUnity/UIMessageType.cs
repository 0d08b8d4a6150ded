namespace TankUnity
{
    public static class UIMessageType
    {
        /// <summary>
        /// UI_Paint_SetTankPaint: the paint screen zooms the camera on the tank.
        /// </summary>
        public const int UMT_DEPOT_EQUIP_PAINT = 204;
    }
}
