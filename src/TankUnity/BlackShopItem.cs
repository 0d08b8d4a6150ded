/*
 * Fills one black market listing cell from a BlackMarketItemInfo and opens the shared detail panel
 * when the cell is clicked. Awake finds the child widgets by name. Init copies the item into the
 * cell, using the DataManager.s_ItemData row for icon, name and quality. Refresh updates only the
 * remaining stock. Both the buy button handler and OnClick activate
 * BlackShopUI.sBlackShopUI.mBlackShopItemDetail and pass it this cell's mInfo.
 */
using UnityEngine;

namespace TankUnity
{
	public class BlackShopItem : MonoBehaviour 
	{
		
		private UISprite mBg;
		
		private Transform mButton;
		
		private UILabel mDetail;
		
		private UISprite mIcon;
		
		private UISprite mIconBg;
		
		private UILabel mName;
		
		private UILabel mPrice;
		
		private UISprite mPriceType;
		
		private UILabel mCount;
		
		private UISprite mOver;

	    private UISprite mOverBg;
		
		private Transform StarBase;
		
		/// <summary>
		/// Record last passed to Init; Refresh writes its szItemNum, and it is what the detail
		/// panel receives on click.
		/// </summary>
		public PROTO_BLACK_MARKET.BlackMarketItemInfo mInfo;
		
		void Awake ()
		{
			mBg=transform.FindChild("BackGround").GetComponent<UISprite>() ;
			
			mButton=transform.FindChild("BuyButton");
			
			Transform t = transform.FindChild("Content");
			
			// Widgets under Content are looked up only when a Content child exists; BackGround,
			// BuyButton, Over and OverBg are looked up unconditionally.
			if(t)
			{
			mIcon = t.FindChild("Icon").GetComponent<UISprite>();
			
			mIconBg = t.FindChild("IconBG").GetComponent<UISprite>();
			
			mName = t.FindChild("Name").GetComponent<UILabel>() ;
			
			mPrice = t.FindChild("Price").GetComponent<UILabel>() ;
			
			mPriceType = t.FindChild("PriceType").GetComponent<UISprite>() ;
			
			mCount = t.FindChild("Count").GetComponent<UILabel>() ;
			
			StarBase = t.FindChild("Star");
			}
			
			mOver = transform.FindChild("Over").GetComponent<UISprite>();
			
			mOverBg = transform.FindChild("OverBg").GetComponent<UISprite>();
		}

        void Start()
        {
			// Start runs after Awake, so mButton is already resolved when the listener is
			// attached.
			UIEventListener UIEL = UIEventListener.Get( mButton.gameObject );
			UIEL.onClick = OnClickBuyButton;
        }
		
		private void OnClickBuyButton( GameObject g )
		{
            // Activating the panel first lets its Awake resolve its widgets, if it has never been
            // active, before Refresh writes to them.
            if (!BlackShopUI.sBlackShopUI.mBlackShopItemDetail.gameObject.activeSelf)
            {
                BlackShopUI.sBlackShopUI.mBlackShopItemDetail.gameObject.SetActive(true);
            }
			uint Price = mInfo.szPriceJinbi != 0 ? mInfo.szPriceJinbi : mInfo.szPriceZuanshi;
			int PriceType = mInfo.szPriceJinbi != 0 ? 1 : 2;
			BlackShopUI.sBlackShopUI.mBlackShopItemDetail.Refresh( mInfo);
		}

		public void Refresh( uint count)
		{
			mInfo.szItemNum = count;
			if( mCount )
			{
			mCount.text = count + "";
			}
			// count is unsigned, so this branch runs only at zero; it shows the sold-out overlay
			// and never hides it.
			if(count <= 0)
			{
				mOver.gameObject.SetActive( true );
				mOverBg.gameObject.SetActive( true );
			}
		}
		
		public void Init(PROTO_BLACK_MARKET.BlackMarketItemInfo info)
		{
			mInfo = info;
			PropData mProp = new PropData();
			string itemId = info.szItemID + "";
			// The row is keyed by the item id as a string; when no row exists, the icon,
			// background and name keep their previous values.
			string[] item = (string[])DataManager.s_ItemData[ itemId];
			if(item!=null)
			{
                mProp.mIcon =  int.Parse(item[8]);
                mProp.mName = item[1];
                mProp.detail1 = item[2];
                mProp.detail2 = item[3];
                mProp.mQuality = uint.Parse(item[13]);
				if(mIcon)
                mIcon.spriteName =  mProp.mIcon + "";
				if(mIconBg)
                mIconBg.spriteName = "QBG" + (mProp.mQuality - 1);
				if(mName)
				mName.text = mProp.mName ;
			}
			if(mCount)
			mCount.text = info.szItemNum + "";
			// Shows szPriceJinbi when it is non-zero, otherwise szPriceZuanshi.
			mPrice.text = (info.szPriceJinbi != 0 ? info.szPriceJinbi : info.szPriceZuanshi)+"";
			// Star i of starf1 to starf5 is shown when i <= szState + 1, so szState 2 shows three
			// stars and szState 4 or more shows all five.
			for(int i = 1; i <= 5; i ++)
			{
				UISprite mStar = StarBase.FindChild("starf" + i).GetComponent<UISprite>();
				if( i > info.szState + 1 )
				{
					if(mStar)
					{
						mStar.gameObject.SetActive( false );
					}
				}
				else
				{
					if(mStar)
					{
					mStar.gameObject.SetActive( true );
					}
				}
			}
			// Init sets the overlay both ways: hidden while stock remains, shown at zero.
			if(info.szItemNum > 0)
			{
				mOver.gameObject.SetActive( false );
				mOverBg.gameObject.SetActive( false );
			}
			else
			{
				mOver.gameObject.SetActive( true );
				mOverBg.gameObject.SetActive( true );
			}
		}
		
		/// <summary>
		/// Handles NGUI's click message on the cell itself and does the same as OnClickBuyButton.
		/// </summary>
		private void OnClick()
		{
			if( !BlackShopUI.sBlackShopUI.mBlackShopItemDetail.gameObject.activeSelf )
			{
				BlackShopUI.sBlackShopUI.mBlackShopItemDetail.gameObject.SetActive( true );
			}
			uint Price = mInfo.szPriceJinbi != 0 ? mInfo.szPriceJinbi : mInfo.szPriceZuanshi;
			int PriceType = mInfo.szPriceJinbi != 0 ? 1 : 2;
			BlackShopUI.sBlackShopUI.mBlackShopItemDetail.Refresh(mInfo);
		}
	}
}
