/*
 * Fills and drives a detail popup for shop and depot items. Refresh copies an ItemData into the
 * icon and labels and shows the buy control only for shop items. For depot items it also wires the
 * sell and use buttons to the item, stores the unit price and stack count, and resets the quantity
 * to 1. The arrow handlers hooked up in Start step that quantity between 1 and m_Max and recompute
 * the total as price times quantity. DisplayNotSellItem swaps the selling controls for a content
 * label when the sell price is zero.
 */
using System;
using UnityEngine;
using JoyStick;

namespace TankUnity
{
    public class PackageItemDetailpanel : MonoBehaviour
    {
        public static PackageItemDetailpanel s_curDetailPanel = null;

        public UISprite m_Icon;
        public UILabel  m_DName;
        public UILabel  m_Detail;
        public UILabel  m_Detail2;
        public UISprite m_IconBG;
        public UILabel  m_Level;
        public OnClickDetailBuy m_Buy;
        public UISprite m_Jing;

        public UISprite m_MoneyType;
        public UILabel m_MoneyNum;
        public Transform m_LeftTrans;
        public Transform m_RightTrans;
        public UILabel m_InputNum;
        public GameObject m_useButton;
        public GameObject m_SailButton;

		public GameObject m_Input;
		public GameObject m_ContentsLable;

        /// <summary>
        /// Upper bound for the quantity stepper, taken from the depot item's nCount in Refresh.
        /// </summary>
        private uint m_Max; 
        /// <summary>
        /// Unit sell price that both arrow handlers multiply by the quantity to get the total.
        /// </summary>
        private float m_Price;

        void Start()
        {
            if (null != m_LeftTrans)
            {
				UIEventListener.Get(m_LeftTrans.gameObject).onClick = OnClickLeft;
            }
            if (null != m_RightTrans)
            {
				UIEventListener.Get(m_RightTrans.gameObject).onClick = OnClickRight;
            }
        }
        private void OnClickLeft(GameObject g)
        {
            uint input;
            // If the label text is not a number, TryParse leaves input at 0, which the check below
            // treats like 1, so nothing changes.
            uint.TryParse(m_InputNum.text, out input);
            if (input <= 1)
            {
                return;
            }
            // For example, text "3" with price 25 becomes quantity 2 and a total of "50".
            input--;
            if (null != m_MoneyNum)
            {
                m_MoneyNum.text = m_Price*input + string.Empty;
            }
            if (null != m_InputNum)
            {
                m_InputNum.text = input + string.Empty;
            }
        }

        private void OnClickRight(GameObject g)
        {
            uint input;
            // On a parse failure input is 0, so a click sets it to 1 unless m_Max is 0. With m_Max
            // 5 and text "5", the click is ignored.
            uint.TryParse(m_InputNum.text, out input);
            if (input >= m_Max)
            {
                return;
            }
            input++;
            if (null != m_MoneyNum)
            {
                m_MoneyNum.text = m_Price*input + string.Empty;
            }
            if (null != m_InputNum)
            {
                m_InputNum.text = input + string.Empty;
            }
        }

        public void Refresh(ItemData data, ItemType _type)
        {
            // When data or its icon is null, the method returns before touching any widget, so the
            // previous contents stay on screen.
            if (data == null) return;
            if (data.icon == null) return;

            m_Icon.spriteName = data.icon;
            m_Icon.MakePixelPerfect();
            m_DName.text = data.name;
            m_Detail.text = data.detail;
            m_Detail2.text = data.detail2;
            if (_type == ItemType.Shop)
            {
                // Icons "38", "39" and "40" get background QBG3 with m_Jing shown, and every other
                // icon gets QBG4 with m_Jing hidden.
                if (data.icon.Equals("38") || data.icon.Equals("39") || data.icon.Equals("40"))
                {
                    m_IconBG.spriteName = "QBG3";
                    m_Jing.gameObject.SetActive(true);
                }
                else
                {
                    m_IconBG.spriteName = "QBG4";
                    m_Jing.gameObject.SetActive(false);
                }
                if (m_Buy)
                {
                    m_Buy.gameObject.SetActive(true);
                }

                // The buy control receives the item as ShopItemData; the cast throws if a Shop
                // call passes another ItemData type.
                m_Buy.m_Data = (ShopItemData)data;

            }
            else
            {
                // The non-shop path applies the same background rule, leaves m_Jing unchanged and
                // hides the buy control.
                if (data.icon.Equals("38") || data.icon.Equals("39") || data.icon.Equals("40"))
                {	
                    m_IconBG.spriteName = "QBG3";
                }
                else
                {
                    m_IconBG.spriteName = "QBG4";
                }
                if (m_Buy)
                {
                    m_Buy.gameObject.SetActive(false);
                }
            }
            
            m_Icon.color = Color.white;
            m_IconBG.color = Color.white;
            // Both action buttons are hidden first, so only the depot branch below can show them
            // again.
            if(m_useButton != null)
            {
                m_useButton.gameObject.SetActive(false);
            }
            if(m_SailButton != null)
            {
                m_SailButton.gameObject.SetActive(false);
            }
            if (_type == ItemType.Depot)
            {
                if (m_SailButton != null)
                {
                    m_SailButton.gameObject.SetActive(true);
                    OnClickShowSail sailc = m_SailButton.GetComponent<OnClickShowSail>();
                    if (sailc != null)
                    {
                        sailc.m_pData = data;
                    }
                }
                // Depot data must be a DepotItemData, and its nCount caps the quantity stepper.
                DepotItemData d = (DepotItemData)data;
                m_Max = d.nCount;
                // The use button appears only for items flagged useFull, and it receives the item
                // for its own handler.
                if (d.useFull && m_useButton != null)
                {
                    m_useButton.gameObject.SetActive(true);
                    OnClickUseItem together = m_useButton.GetComponent<OnClickUseItem>();
                    if (together != null)
                    {
                        together.m_pData = data;
                    }
                }
                if (null != m_MoneyNum)
                {
                    // Quantity restarts at 1 on each Refresh, so the total starts equal to the
                    // unit price; for example, sailPrice 40 shows 40. m_Price is only updated when
                    // m_MoneyNum exists.
                    m_Price = data.sailPrice;
                    m_MoneyNum.text = data.sailPrice*1 + string.Empty;
                }
                if (null != m_InputNum)
                {
                    m_InputNum.text = 1 + string.Empty;
                }

                //采用摇杆版本的物品出售悬框设置
                if (JSHub.sEnableJs)
                {
					// In joystick mode, a GoodsDetailPanel component must be present on this
					// object.
					gameObject.GetComponent<JoyStick.Function.GoodsDetailPanel>().SetButton();
                }
                
                // A zero sell price hides the sell button that was just shown above, together with
                // the quantity controls.
                if (data.sailPrice == 0)
                {
                    DisplayNotSellItem(true);
                }
                else
                {
                    DisplayNotSellItem(false);
                }
            }
        }

        /// <summary>
        /// 对于无法出售的物品，要关闭出售的界面。
        /// </summary>
        public void DisplayNotSellItem(bool isDisplay)
        {
            // True means the item cannot be sold: the sell button, input and arrows are hidden and
            // the content label is shown. False reverses each of these.
            if(m_SailButton!=null)
            {
                m_SailButton.gameObject.SetActive(!isDisplay);
            }
            if(m_Input!=null)
            {
                m_Input.SetActive(!isDisplay);
            }
            if(m_ContentsLable!=null)
            {
                m_ContentsLable.SetActive(isDisplay);
            }
            if(m_LeftTrans!=null)
            {
                m_LeftTrans.gameObject.SetActive(!isDisplay);
            }
            if(m_RightTrans!=null)
            {
                m_RightTrans.gameObject.SetActive(!isDisplay);
            }
        }

    }
}
