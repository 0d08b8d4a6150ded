/*
 * Drives the black-shop panel. Show hides the main UI and fills the item table from the static
 * sBlackShopList, one pooled BlackShopItem per entry. Update runs every frame to tick the
 * countdown and refresh the gold and silver labels. sBlackShopList must be assigned elsewhere
 * before Show, or Refresh draws nothing. Purchase replies arrive through BuyResult, which updates
 * the matching item in place, and the refresh and close clicks are wired in Start.
 */
using System;
using PROTO_BLACK_MARKET;
using UnityEngine;

namespace TankUnity
{
	public class BlackShopUI : MonoBehaviour
	{
		private void Awake()
		{
			// Only the first instance to wake becomes sBlackShopUI; later instances leave it
			// pointing at the earlier one.
			if (!BlackShopUI.sBlackShopUI)
			{
				BlackShopUI.sBlackShopUI = this;
			}
			// The item pool is fetched once and reused by every Refresh.
			if (this.m_BlackShopItemPool == null)
			{
				this.m_BlackShopItemPool = PoolManager.Instance().GetPool(PoolIndex.BlackShopItemPool);
			}
		}

		private void OnDestroy()
		{
			PoolManager.ReleaseSinglePool(25);
		}

		public void Show()
		{
			MainUI.s_MainUI.Hiden();
			this.mBlackShop.SetActive(true);
			this.Refresh();
		}

		public void Hiden()
		{
			MainUI.s_MainUI.Show();
			this.mBlackShop.SetActive(false);
			// Clearing the accumulator makes the next opening start a fresh one-second interval.
			this.timeUpdate = 0f;
		}

		public void BuyResult(TSM_BLACK_MARKET_BUY_ITEM_RESULT result)
		{
			// A failed purchase changes nothing on screen.
			if (result.szResult)
			{
				this.mBlackShopItemDetail.gameObject.SetActive(false);
				for (int i = 0; i < this.mItemBaseObject.transform.childCount; i++)
				{
					BlackShopItem component = this.mItemBaseObject.transform.GetChild(i).GetComponent<BlackShopItem>();
					// Children are matched by szGID, and only the first match is refreshed with
					// the new szSize.
					if (component && component.mInfo.szGID == result.szGID)
					{
						component.Refresh(result.szSize);
						break;
					}
				}
			}
		}

		private void SetMoney()
		{
			// mRoleGold and mRoleSilver start at -1, so the first frame always writes both labels;
			// after that a label is rewritten only when its value changes.
			if (this.mRoleGold != (long)((ulong)TankNetDataHolder.sGold))
			{
				this.mGold.text = TankNetDataHolder.sGold.ToString() + string.Empty;
				this.mRoleGold = Convert.ToInt32(TankNetDataHolder.sGold);
			}
			if (TankNetDataHolder.sPlayer != null && this.mRoleSilver != (long)((ulong)TankNetDataHolder.sPlayer.Silver))
			{
				this.mSilver.text = TankNetDataHolder.sPlayer.Silver.ToString() + string.Empty;
				this.mRoleSilver = Convert.ToInt32(TankNetDataHolder.sPlayer.Silver);
			}
		}

		private void Refresh()
		{
			if (BlackShopUI.sBlackShopList == null)
			{
				return;
			}
			if (BlackShopUI.sBlackShopList.ItemInfo == null)
			{
				return;
			}
			// The table, the image button and its Bg sprite are looked up on first use and then
			// cached.
			if (!this.mTable)
			{
				this.mTable = this.mItemBaseObject.GetComponent<UITable>();
			}
			if (!this.mRefreshIma)
			{
				this.mRefreshIma = this.mRefreshButton.GetComponent<UIImageButton>();
			}
			if (!this.mRefreshBg)
			{
				this.mRefreshBg = this.mRefreshButton.transform.FindChild("Bg").GetComponent<UISprite>();
			}
			// Consume type 1 or 2 picks the matching refresh-button sprite set; any other value
			// keeps whatever sprites were set before.
			if (BlackShopUI.sBlackShopList.szConsumeType == 1U)
			{
				this.mRefreshBg.spriteName = "BlackRefreshUp";
				this.mRefreshIma.normalSprite = "BlackRefreshUp";
				this.mRefreshIma.pressedSprite = "BlackRefreshDown";
				this.mRefreshIma.hoverSprite = "BlackRefreshDown";
				this.mRefreshIma.disabledSprite = "BlackRefreshUp";
			}
			else if (BlackShopUI.sBlackShopList.szConsumeType == 2U)
			{
				this.mRefreshBg.spriteName = "BlackPropRefreshUp";
				this.mRefreshIma.normalSprite = "BlackPropRefreshUp";
				this.mRefreshIma.pressedSprite = "BlackPropRefreshDown";
				this.mRefreshIma.hoverSprite = "BlackPropRefreshDown";
				this.mRefreshIma.disabledSprite = "BlackPropRefreshUp";
			}
			this.mPrice.text = BlackShopUI.sBlackShopList.szZuanshi + string.Empty;
			for (int i = 0; i < BlackShopUI.sBlackShopList.ItemInfo.Count; i++)
			{
				// Each list entry takes one object from the pool, is parented under
				// mItemBaseObject and is named by its index, so entry 2 becomes BalckShopItem2.
				GameObject gameObject = this.m_BlackShopItemPool.NPop("ui/BlackShop_UI/BlackShopItem", 0);
				if (gameObject)
				{
					gameObject.transform.parent = this.mItemBaseObject.transform;
					gameObject.name = "BalckShopItem" + i;
					gameObject.transform.localPosition = new Vector3(0f, 0f, -1f);
					gameObject.transform.localScale = Vector3.one;
					BlackShopItem component = gameObject.GetComponent<BlackShopItem>();
					if (component)
					{
						component.Init(BlackShopUI.sBlackShopList.ItemInfo[i]);
					}
					// Setting repositionNow lets the UITable lay out the new children.
					this.mTable.repositionNow = true;
				}
			}
			this.m_BlackShopItemPool.NPut(-1);
		}

		private void OnClickBlackShopRefresh(GameObject g)
		{
			DepotMessage.SendRoomMessage(3, 72, null);
		}

		private void OnClickBlackShopClose(GameObject g)
		{
			this.Hiden();
		}

		private void OnClickDetail(GameObject g)
		{
			this.mBlackShopItemDetail.gameObject.SetActive(false);
		}

		private void Start()
		{
			UIEventListener uieventListener = UIEventListener.Get(this.mRefreshButton);
			uieventListener.onClick = new UIEventListener.VoidDelegate(this.OnClickBlackShopRefresh);
			uieventListener = UIEventListener.Get(this.mCloseButton);
			uieventListener.onClick = new UIEventListener.VoidDelegate(this.OnClickBlackShopClose);
			uieventListener = UIEventListener.Get(this.mDetailClose);
			uieventListener.onClick = new UIEventListener.VoidDelegate(this.OnClickDetail);
			// If no detail component was assigned in the inspector, it is taken from
			// mBlackShopItemDetailObject; the detail panel always starts hidden.
			if (!this.mBlackShopItemDetail)
			{
				this.mBlackShopItemDetail = this.mBlackShopItemDetailObject.GetComponent<BlackShopItemDetail>();
			}
			this.mBlackShopItemDetail.gameObject.SetActive(false);
		}

		private void BlackShopDisappearTimeRefresh()
		{
			if (null == this.mBlackShop)
			{
				return;
			}
			if (!this.mBlackShop.activeSelf)
			{
				return;
			}
			if (BlackShopUI.sBlackShopList == null)
			{
				return;
			}
			// The label is rewritten every frame from szTime, which this method counts down in
			// place on the shared static list.
			this.mTime.text = Str.L("距离黑市商人离开还有") + GameUtil.NewGetSecondsToString(Convert.ToInt32(BlackShopUI.sBlackShopList.szTime), true);
			this.timeUpdate += GameManager.GetDeltaTime();
			// Frame times accumulate until a full second passes, and the surplus is kept: deltas
			// of 0.6 and 0.6 give one tick and leave 0.2. At most one second is removed per frame,
			// and szTime stops at zero.
			if (this.timeUpdate >= 1f)
			{
				if (BlackShopUI.sBlackShopList.szTime > 0U)
				{
					BlackShopUI.sBlackShopList.szTime -= 1U;
				}
				this.timeUpdate -= 1f;
			}
		}

		private void Update()
		{
			this.BlackShopDisappearTimeRefresh();
			this.SetMoney();
		}

		public static BlackShopUI sBlackShopUI;

		public GameObject mBlackShop;

		public GameObject mRefreshButton;

		public GameObject mCloseButton;

		public GameObject mItemBaseObject;

		public GameObject mBlackShopItemDetailObject;

		public GameObject mDetailClose;

		public UILabel mTime;

		public UILabel mPrice;

		public UILabel mGold;

		public UILabel mSilver;

		/// <summary>
		/// Shared list data that Refresh and the countdown both read; the countdown also changes
		/// its szTime.
		/// </summary>
		public static TSM_BLACK_MARKET_LIST sBlackShopList;

		private int mRoleGold = -1;

		private int mRoleSilver = -1;

		private GameObjectPool m_BlackShopItemPool;

		private UITable mTable;

		public BlackShopItemDetail mBlackShopItemDetail;

		private float timeUpdate;

		private UIImageButton mRefreshIma;

		private UISprite mRefreshBg;
	}
}
