/*
 * Hides the currently registered item detail panel on click, and does nothing when no screen has
 * registered one.
 */
using UnityEngine;


namespace TankUnity
{
    public class OnClickDetailClose : MonoBehaviour
    {
        void OnClick()
        {
            if (PackageItemDetailpanel.s_curDetailPanel != null)
            {
                PackageItemDetailpanel.s_curDetailPanel.gameObject.SetActive(false);
            }
        }
    }
}
