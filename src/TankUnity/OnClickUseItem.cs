/*
 * Hides the detail panel and sends a use request for m_pData, with the quantity typed in m_Input,
 * through the depot channel.
 */
using UnityEngine;


namespace TankUnity
{
    public class OnClickUseItem : MonoBehaviour
    {
        public ItemData m_pData;
        public UILabel m_Input;

        void OnClick()
        {
            // Without item data nothing happens, and the detail panel is not hidden either.
            if (m_pData == null)
            {
                return;
            }
            if (PackageItemDetailpanel.s_curDetailPanel != null)
            {
                PackageItemDetailpanel.s_curDetailPanel.gameObject.SetActive(false);
            }
            if (null != m_Input)
            {
                uint count = 0;
                // Unparsable input leaves count at 0, and that value is sent as is.
                uint.TryParse(m_Input.text, out count);
                PROTO_ITEM_PACK.TCM_ITEM_USE mUse = new PROTO_ITEM_PACK.TCM_ITEM_USE();
                mUse.ItemID = m_pData.itemID;
                mUse.Pack = 0;
                mUse.Num = count;

                MessageObject mObject = new MessageObject();
                mObject.mCmd = 1;
                mObject.mType = 39;
                mObject.mObj = mUse;
                GameManager.SendMessage(SendType.Send_Depot, mObject);
            }
        }
    }
}
