/*
 * Toggles the buy panel based on BuyPanelController.sBuyPanelOpen; when closing it also calls
 * ResearchUI.Show(-1) if ResearchUI's mUIIndex is zero or more.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickToBuyPanel : MonoBehaviour
    {
        void OnClick()
        {
            if (BuyPanelController.sBuyPanelOpen == true)
            {
                BuyPanelTotalController.sBuyPanelTotalController.CloseBuyPanel();
                if (ResearchUI.sResearchUI.mUIIndex >= 0)
                {
                    ResearchUI.sResearchUI.Show(-1);
                }
            }
            else
            {
                BuyPanelTotalController.sBuyPanelTotalController.OpenBuyPanel();
            }
        }
    }
}
