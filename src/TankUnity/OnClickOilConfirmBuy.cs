/*
 * Hides the parent confirmation dialog, then shows the oil pane if its instance exists.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickOilConfirmBuy : MonoBehaviour
    {
        void OnClick()
        {
            transform.parent.gameObject.SetActive(false);

            if (OilPaneUI.mIns)
            {
                OilPaneUI.mIns.Show();
            }
        }
    }
}
