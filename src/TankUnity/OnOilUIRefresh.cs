/*
 * Keeps the fuel shop panel in step with TankNetDataHolder.sOilShopInfo and the player's gold.
 * OnEnable and the fuel info response both snapshot the remaining purchase count, fill the price,
 * gold, fuel amount and tip labels, and arm isRefresh. Each frame, once armed, a change in the
 * remaining count is treated as a completed purchase: the labels refresh, the main UI returns, the
 * oil pane hides and the camera's auto-rotate flag is set from enable. The component is registered
 * as a UI update observer from Awake to OnDestroy.
 */
using UnityEngine;
using TankUnity;

namespace TankUnity
{
    public class OnOilUIRefresh : MonoBehaviour, IUIUpdate
    {
        public GameObject m_Content;
        private UILabel m_OilTitle;
        private UILabel m_OilNum;
        private UILabel m_OilPriceValue;
        private UILabel m_OilTimes;
        private UILabel m_OwnGoldValue;
        private UILabel m_OilTips1;
        private UILabel m_OilTips2;
        private bool isRefresh = false;
        /// <summary>
        /// Copied to the main camera's RotateAroundController.m_AutoRotateOnly after a completed
        /// purchase.
        /// </summary>
        public bool enable = false;
        /// <summary>
        /// The remaining purchase count at the last snapshot; AfterBuyRefresh compares the live
        /// value against it.
        /// </summary>
        private uint m_Remain = 0;

        void Start()
        {
            // Only z changes, to -100; x and y keep their placement.
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -100);
        }

        void Awake()
        {
            GameManager.RegisterUIUpdateObserver(this);
        }
        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        private void RefreshUI()
        {
            // Labels are found once by child name under m_Content and then reused, so each of
            // these child names must exist there.
            if (!m_OilTitle)
            {
                m_OilTitle = m_Content.transform.FindChild("OilTitle").GetComponent<UILabel>();
            }

            if (!m_OilNum)
            {
                m_OilNum = m_Content.transform.FindChild("OilNum").GetComponent<UILabel>();
            }

            if (!m_OilPriceValue)
            {
                m_OilPriceValue = m_Content.transform.FindChild("OilPriceValue").GetComponent<UILabel>();
            }

            if (!m_OilTimes)
            {
                m_OilTimes = m_Content.transform.FindChild("OilTimes").GetComponent<UILabel>();
            }

            if (!m_OwnGoldValue)
            {
                m_OwnGoldValue = m_Content.transform.FindChild("OwnGoldValue").GetComponent<UILabel>();
            }

            // The price and gold labels share one color when gold is below the price and another
            // color otherwise.
            if (TankNetDataHolder.sGold < TankNetDataHolder.sOilShopInfo.price)
            {
                m_OilPriceValue.color = new Color((float)(154f / 255f), (float)(35f / 255f), (float)(27f / 255f), 1);
                m_OwnGoldValue.color = m_OilPriceValue.color;
            }
            else
            {
                m_OilPriceValue.color = new Color((float)(160f / 255f), (float)(164f / 255f), (float)(134f / 255f), 1f);
                m_OwnGoldValue.color = m_OilPriceValue.color;
            }
            m_OilPriceValue.text = TankNetDataHolder.sOilShopInfo.price + "";
            m_OwnGoldValue.text = "" + TankNetDataHolder.sGold;
            // The fuel amount reads as X, then the point value, then the unit text.
            m_OilNum.text = "X" + TankNetDataHolder.sOilShopInfo.point + Str.L("桶");
        }

        void Update()
        {
            AfterBuyRefresh();
        }

        void AfterBuyRefresh()
        {
            if (!isRefresh)
            {
                return;
            }

            // Any change in the count triggers the exit, not a particular value. isRefresh is then
            // cleared, so this runs once per snapshot.
            if (TankNetDataHolder.sOilShopInfo.remain != m_Remain)
            {
                m_Remain = TankNetDataHolder.sOilShopInfo.remain;
                RefreshUI();
                isRefresh = false;
                MainUI.s_MainUI.Show();
                OilPaneUI.mIns.Hiden();
                Camera.main.gameObject.GetComponent<RotateAroundController>().m_AutoRotateOnly = enable;
            }
        }

        private void InitTipUI()
        {
            if (!m_OilTips1)
            {
                m_OilTips1 = m_Content.transform.FindChild("OilTips1").GetComponent<UILabel>();
            }
            if (!m_OilTips2)
            {
                m_OilTips2 = m_Content.transform.FindChild("OilTips2").GetComponent<UILabel>();
            }
            string mText = Str.L("普通玩家每日可购买X次燃油");
            m_OilTips1.text = mText.Replace("X", TankNetDataHolder.sOilShopInfo.usercount.ToString());

            mText = Str.L("VIP");
            // A VIP level of 0 or less is shown as 1.
            mText += (TankNetDataHolder.sVipLv > 0 ? TankNetDataHolder.sVipLv : 1);
            mText += Str.L("玩家每日可购买X次燃油");
            m_OilTips2.text = mText.Replace("X", TankNetDataHolder.sOilShopInfo.vipcount.ToString());
        }

        void OnEnable()
        {
            m_Remain = TankNetDataHolder.sOilShopInfo.remain;
            RefreshUI();
            InitTipUI();

            isRefresh = true;
        }

        public void UpdateUI(MessageObject Msg)
        {
            // Responses that arrive while the panel is inactive are ignored; OnEnable takes a
            // fresh snapshot in any case.
            if (!transform.gameObject.activeSelf)
                return;

            if (Msg.mType == (int)(PROTO_TCOPY.SAVE_BUY))
            {
                if (Msg.mCmd == (int)(CS_CMD_PROTO_TCOPY.BUY_FUEL_GET_INFO_RESPOND))
                {
                    // The count carried by this response becomes the new baseline for purchase
                    // detection.
                    m_Remain = TankNetDataHolder.sOilShopInfo.remain;
                    RefreshUI();
                    InitTipUI();
                    isRefresh = true;
                }
            }
        }
    }
}
