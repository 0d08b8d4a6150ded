/*
 * Keeps a static handle to itself, set in Awake, and shows or hides the mBuyPanel object. Closing
 * also clears BuyPanelController.sBuyPanelOpen, because that controller never clears the flag
 * itself.
 */
using UnityEngine;

namespace TankUnity
{
    public class BuyPanelTotalController : MonoBehaviour
    {
        public static BuyPanelTotalController sBuyPanelTotalController;        
        
        public GameObject mBuyPanel;
        
        /// <summary>
        /// Set true on every open; nothing in this class sets it false.
        /// </summary>
        public bool enableShowOrFalse = true;

        void Awake()
        {
            sBuyPanelTotalController = this;
        }
        
        public void OpenBuyPanel()
        {
            if (mBuyPanel == null)
            {
                return;
            }
            mBuyPanel.SetActive(true);
            enableShowOrFalse = true;
        }

        public void CloseBuyPanel()
        {
            if (mBuyPanel == null)
            {
                return;
            }
            mBuyPanel.SetActive(false);
            BuyPanelController.sBuyPanelOpen = false;
        }
    }
}
