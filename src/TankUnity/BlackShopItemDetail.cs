/*
 * Drives the black market purchase panel: it shows one item's details, lets the player pick a
 * quantity and sends the buy request. A cell calls Refresh with its BlackMarketItemInfo. Refresh
 * fills the labels, places the currency icon, resets the quantity input to 1 and hides the buy
 * button when stock is zero. The left and right buttons step the number in mInput between 1 and
 * the lesser of 99 and the stock. The buy button sends that number with the item's szGID and
 * szItemID, and because the buttons read mInfo, Refresh has to run before they are used.
 */
using UnityEngine;

namespace TankUnity
{
	public class BlackShopItemDetail : MonoBehaviour 
	{
		private UILabel m_Name;
		private UISprite m_Icon;
		private UISprite m_IconBg;
		private UILabel m_Detail;
		private UILabel m_Price;
		private UISprite m_PriceType;
		private UIInput mInput;
		private Transform m_BuyButton;
		private Transform m_LeftButton;
		private Transform m_RightButton; 

        /// <summary>
        /// Item last passed to Refresh; the quantity cap and the buy request both read it.
        /// </summary>
        private PROTO_BLACK_MARKET.BlackMarketItemInfo mInfo;

        void Awake()
        {
            if (!m_BuyButton)
            m_BuyButton = transform.FindChild("Buy");
            if (!m_Detail)
            m_Detail = transform.FindChild("DDetail").GetComponent<UILabel>();
            if (!m_Name)
            m_Name = transform.FindChild("DName").GetComponent<UILabel>();
            if (!m_Price)
            m_Price = transform.FindChild("DPrice").GetComponent<UILabel>();
            if (!m_Icon)
            m_Icon = transform.FindChild("Icon").GetComponent<UISprite>();
            if (!m_IconBg)
            m_IconBg = transform.FindChild("IconBG").GetComponent<UISprite>();
            if (!m_PriceType)
            m_PriceType = transform.FindChild("Gold").GetComponent<UISprite>();
            if (!m_LeftButton)
            m_LeftButton = transform.FindChild("Left");
            if (!m_RightButton)
            m_RightButton = transform.FindChild("Right");
			mInput = transform.FindChild("Input").GetComponent<UIInput>();
			
        }
        /// <summary>
        /// Start runs after Awake, so the three button transforms exist when listeners are
        /// attached.
        /// </summary>
        void Start()
        {
			UIEventListener UIEL = UIEventListener.Get( m_BuyButton.gameObject );
			UIEL.onClick = OnClickBuyButton;
			UIEL = UIEventListener.Get( m_LeftButton.gameObject );
			UIEL.onClick = OnClickLeftButton;
			
			UIEL = UIEventListener.Get( m_RightButton.gameObject );
			UIEL.onClick = OnClickRightButton;
        }
		
		private void OnClickLeftButton( GameObject g )
		{
			uint Num = 0;
			// An empty input counts as 0, which the check below treats like 1 and leaves
			// unchanged.
			if( !string.IsNullOrEmpty(mInput.text) )
			{
				Num = System.Convert.ToUInt32(mInput.text);
			}
			// Keeps the quantity at 1 or more: 1 stays 1, 5 becomes 4.
			if(Num <= 1)
			{
				return;
			}
			Num = Num - 1;
			mInput.text = Num + "";
		}
		
		private void OnClickRightButton( GameObject g )
		{
			uint Num = 0;
			if( !string.IsNullOrEmpty(mInput.text) )
			{
				Num = System.Convert.ToUInt32(mInput.text);
			}
			// Caps the quantity at 99 and at the listed stock; with stock 3 an input of 3 stays 3,
			// while an input of 2 becomes 3.
			if(Num >= 99)
			{
				return;
			}
			if (Num >= this.mInfo.szItemNum)
			{
				return;
			}
			Num = Num + 1;
			mInput.text = Num + "";
		}

		private void OnClickBuyButton( GameObject g )
		{
			uint Num = 0;
			PROTO_BLACK_MARKET.TCM_BLACK_MARKET_BUY_ITEM mBuyData = new PROTO_BLACK_MARKET.TCM_BLACK_MARKET_BUY_ITEM();
			mBuyData.szGID = mInfo.szGID;
			mBuyData.szItemID = mInfo.szItemID;
			// Sends whatever the input holds; Refresh sets it to 1 and the arrow buttons keep it
			// in range.
			Num = System.Convert.ToUInt32(mInput.text);
			mBuyData.szItemNum = Num;
			DepotMessage.SendRoomMessage(2, 72, mBuyData);
		}
		
		public void Refresh( PROTO_BLACK_MARKET.BlackMarketItemInfo info)
		{
			mInfo = info;
			string itemId = info.szItemID + "";
			// Columns are read by index from the DataManager row; when the row is missing, the
			// name, icon, detail and price labels keep their previous content.
			string[] item = (string[])DataManager.s_ItemData[ itemId];
			if(item!=null)
			{
                int icon = int.Parse(item[8]);
                string name = item[1];
                string detail = item[2];
                uint qua = uint.Parse(item[13]);
				int level = int.Parse(item[14]);
				
				
				if(m_Icon)
                m_Icon.spriteName = icon + "";
				if(m_Name)
				m_Name.text = name ;
				if(m_Detail)
				m_Detail.text = detail ;
                if (m_IconBg)
                m_IconBg.spriteName = "QBG" + (qua - 1);
				if(m_Price)
				m_Price.text = Str.L("价格:") + (info.szPriceJinbi != 0 ? info.szPriceJinbi : info.szPriceZuanshi);
                if (info.szPriceJinbi != 0)
                    m_PriceType.spriteName = "Money0";
                else
                    m_PriceType.spriteName = "Money1";
				
				Vector3 vec = m_PriceType.transform.localPosition;
				// Puts the currency icon 10 units right of the price text's end: price at x 100
				// with relativeSize.x 4 and scale 20 gives x 190.
				vec.x = m_Price.transform.localPosition.x + (m_Price.relativeSize.x * m_Price.transform.localScale.x) + 10;
				m_PriceType.transform.localPosition = vec;
			}
			// With no stock the buy button is hidden, so no request can be sent for this item.
			if(info.szItemNum <= 0)
			{
                m_BuyButton.gameObject.SetActive(false);
			}
			else
			{
				m_BuyButton.gameObject.SetActive(true);
			}
			// Each Refresh resets the quantity to 1, whatever was picked for the previous item.
			mInput.text = 1 + "";
		}
	}
}
