/*
 * Click handler that, for two listed room code versions, only sends a localized not-yet-available
 * notice; for any other version it hides the main UI and shows the shop panel.
 */
using System;
using UnityEngine;

namespace TankUnity
{
    public class OnClickShowLiBao : MonoBehaviour
    {
        private void OnClick()
        {
            if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.3"))
            {
                DepotMessage.SendGameMessage(0xd3, Str.L("此功能暂未开放"));
            }
            else
            {
                MainUI.s_MainUI.Hiden();
                ShopUIPanel.s_ShopUIPanel.Show();
            }
        }
    }
}
