using UnityEngine;
using JoyStick;

namespace TankUnity
{  		
    public class OnClickPaintButton : MonoBehaviour
    {
        public int mtype = 0; //0为购买按钮
                                //1为"换装"按钮
                                //2为"确定"按钮
                                //3为"取消"按钮

        public void OnClickFromTV()
        {
            OnClick();
        }
        /// <summary>
        /// Each mtype goes to a different target: 0 and 1 act on the parent PaintItem, and 2 and 3
        /// act on the shared PaintBuyPanel.
        /// </summary>
        void OnClick()
        {
            switch (mtype)
            {
                case 0:
                    // Buying first applies ChangPaint(false) to the parent item, then opens the
                    // shared buy panel and raises its open flag.
                    SetChangePaint(false);
                    PaintBuyPanel.sPaintBuyPanel.gameObject.SetActive(true);
                    PaintBuyPanel.sOpen = true;
                    break;
                case 1:
                    SetChangePaint(true);
                    break;
                case 2:
                    // The purchase request is sent before the panel closes.
                    DepotMessage.SendBuyPaint();
                    PaintBuyPanel.sPaintBuyPanel.Close();
                    break;
                case 3:
                    PaintBuyPanel.sPaintBuyPanel.Close();
                    break;
                // Value -1 takes the same path as 1.
                case -1:
                    SetChangePaint(true);
                    break;
            }
        }
        private void SetChangePaint(bool realChange)
        {
            // This requires the button's direct parent to carry a PaintItem, and SetItemSelect
            // runs before ChangPaint.
            PaintItem paintItem = gameObject.transform.parent.gameObject.GetComponent<PaintItem>();
            paintItem.SetItemSelect();
            paintItem.ChangPaint(realChange);
        }
    }
}
