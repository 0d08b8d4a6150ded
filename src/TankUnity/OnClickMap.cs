/*
 * Each click flips MapController's mMapBig flag: turning it off calls AllHidden and then
 * ChangeMapSize(1), and turning it on calls ShowPartner and then ChangeMapSize(0).
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickMap : MonoBehaviour
    {
        void OnClick()
        {
            MapController.sMapController.mMapBig = !MapController.sMapController.mMapBig;

            if (!MapController.sMapController.mMapBig)
            {
                MapController.sMapController.AllHidden();
                MapController.sMapController.ChangeMapSize(1);
            }
            else
            {
                MapController.sMapController.ShowPartner();
                MapController.sMapController.ChangeMapSize(0);
            }
        }
    }
}
