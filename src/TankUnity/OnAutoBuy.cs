/*
 * Receives a toggle state and stores it in PackageBuyPanel.s_autoBuy and in PlayerPrefs as 1 or 0.
 */
using UnityEngine;
using TankUnity;

namespace TankUnity
{
    public class OnAutoBuy : MonoBehaviour
    {
        void OnActivate(bool bActive)
        {
            PackageBuyPanel.s_autoBuy = bActive;

            PlayerPrefs.SetInt(GlobalConfig.Key_Auto_Buy, bActive ? 1 : 0);
        }
    }
}
