/*
 * Fills one purchase tile in a shop list and sends its purchase. Awake finds child widgets by
 * exact GameObject name, so renaming a child in the prefab leaves its field null. Init sets the
 * tile up from a TCurrencyPack with the Gold money icon and mMoneyType 0. The InitQudao overloads
 * set it up from a BsItemInfo with the RMB icon and mMoneyType 1, and they keep the BsItemInfo
 * that SendBuy later hands to PlatformManager. GetBuyDes builds its text from labels those calls
 * wrote, so it must run after one of them.
 */
using System;
using JoyStick;
using PROTO_BUSINESS;
using PROTO_ROOM_SHOP;
using UnityEngine;

namespace TankUnity
{
	public class BuyItem : MonoBehaviour
	{
		private void Start()
		{
		}

		private void Update()
		{
		}

		private void Awake()
		{
			// GetComponentsInChildren includes this object's own Transform, and when several
			// children share a name, the last one visited wins.
			Transform[] componentsInChildren = base.GetComponentsInChildren<Transform>();
			int num = componentsInChildren.Length;
			for (int i = 0; i < num; i++)
			{
				if (componentsInChildren[i].name.Equals("DisCountSprite"))
				{
					this.mDisCount = componentsInChildren[i].GetComponent<UISprite>();
				}
				else if (componentsInChildren[i].name.Equals("DisCount"))
				{
					this.mDisCountStr = componentsInChildren[i].GetComponent<UILabel>();
				}
				else if (componentsInChildren[i].name.Equals("Price"))
				{
					this.mConuseMoeny = componentsInChildren[i].gameObject.GetComponent<UILabel>();
				}
				else if (componentsInChildren[i].name.Equals("Icon"))
				{
					// For Icon and Type the sprite may sit on the named child or below it, since
					// GetComponentInChildren also checks the child itself.
					this.mIcon = componentsInChildren[i].GetComponentInChildren<UISprite>();
				}
				else if (componentsInChildren[i].name.Equals("Type"))
				{
					this.mMoneyIcon = componentsInChildren[i].GetComponentInChildren<UISprite>();
				}
				else if (componentsInChildren[i].name.Equals("Name"))
				{
					this.mName = componentsInChildren[i].GetComponent<UILabel>();
				}
				else if (componentsInChildren[i].name.Equals("ZengsongSprite"))
				{
					this.mZengSong = componentsInChildren[i].GetComponent<UISprite>();
				}
				else if (componentsInChildren[i].name.Equals("91Money"))
				{
					this.m91Label = componentsInChildren[i].GetComponent<UILabel>();
				}
				else if (componentsInChildren[i].name.Equals("Sprite"))
				{
					this.mIconBg = componentsInChildren[i].GetComponent<UISprite>();
				}
				else if (componentsInChildren[i].name.Equals("SellWell"))
				{
					this.mSellWell = componentsInChildren[i].GetComponent<UISprite>();
				}
				else if (componentsInChildren[i].name.Equals("godTips"))
				{
					this.godTips = componentsInChildren[i].GetComponent<UILabel>();
				}
				else if (componentsInChildren[i].name.Equals("godTitle"))
				{
					this.godTitle = componentsInChildren[i].GetComponent<UILabel>();
				}
				else if (componentsInChildren[i].name.Equals("BuyAfterTips"))
				{
					this.buyAfterTips = componentsInChildren[i].GetComponent<UILabel>();
				}
				else if (componentsInChildren[i].name.Equals("Limit"))
				{
					this.limit = componentsInChildren[i].GetComponent<UILabel>();
				}
				else if (componentsInChildren[i].name.Equals("Bg"))
				{
					this.mBg = componentsInChildren[i].GetComponent<UISprite>();
				}
				else if (componentsInChildren[i].name.Equals("Background"))
				{
					this.mButtonBg = componentsInChildren[i].GetComponent<UISprite>();
				}
				else if (componentsInChildren[i].name.Equals("Button"))
				{
					this.imageBt = componentsInChildren[i].GetComponent<UIImageButton>();
				}
				else if (componentsInChildren[i].name.Equals("NewTips"))
				{
					this.mNewTips = componentsInChildren[i].GetComponent<UILabel>();
				}
				// This check runs on every pass, so m91Label is hidden as soon as it has been
				// found.
				if (this.m91Label != null)
				{
					this.m91Label.gameObject.SetActive(false);
				}
			}
		}

		public string GetBuyDes()
		{
			string text = string.Format("{0}{1}", Str.L("您是否确定花费"), this.mConuseMoeny.text);
			// mMoneyType 0 picks the phrase for packs set up by Init; any other value picks the
			// one for InitQudao items.
			if (this.mMoneyType == 0)
			{
				text = string.Format("{0}{1}", text, Str.L("钻石购买"));
			}
			else
			{
				text = string.Format("{0}{1}", text, Str.L("人民币购买"));
			}
			return text + this.mName.text + "?";
		}

		public void InitQudao(global::PROTO_BUSINESS.BsItemInfo data, string name, int more)
		{
			this.mQuDaoData = data;
			this.mQuDaoID = data.consumecodeid;
			this.mName.text = name;
			this.mIconBg.gameObject.SetActive(true);
			// The icon name is cumtor shifted by 7 - 5000: cumtor "5003" gives sprite "10", and
			// "5007" gives "14", which shows mSellWell. cumtor must parse as an integer, or
			// int.Parse throws.
			this.mIcon.spriteName = 7 + int.Parse(data.cumtor) - 5000 + string.Empty;
			if (this.mIcon.spriteName.Equals("14"))
			{
				this.mSellWell.gameObject.SetActive(true);
			}
			else
			{
				this.mSellWell.gameObject.SetActive(false);
			}
			this.mMoneyType = 1;
			this.mMoneyIcon.spriteName = "RMB";
			this.mMoneyIcon.MakePixelPerfect();
			this.mConuseMoeny.text = data.price + string.Empty;
			// A zero bonus hides both bonus widgets; otherwise the count is shown after a
			// localized prefix.
			if (more == 0)
			{
				this.mZengSong.gameObject.SetActive(false);
				this.mDisCountStr.gameObject.SetActive(false);
			}
			else
			{
				this.mDisCount.gameObject.SetActive(true);
				this.mDisCountStr.text = string.Format("{0}{1}", Str.L("赠"), more);
			}
			this.mIcon.MakePixelPerfect();
		}

		public void InitQudao(global::PROTO_BUSINESS.BsItemInfo data, global::PROTO_BUSINESS.TItemInfo info)
		{
			this.mQudaoInfo = info;
			this.mQuDaoData = data;
			this.mQuDaoID = data.consumecodeid;
			this.DiamondsCount = info.count.ToString();
			this.mName.text = info.count + Str.L("钻石");
			this.mIconBg.gameObject.SetActive(true);
			this.mIcon.spriteName = 7 + int.Parse(data.cumtor) - 5000 + string.Empty;
			// recommended wins over Hot when both are 1; either one shows mSellWell with its own
			// sprite.
			if (info.recommended == 1U)
			{
				this.mSellWell.spriteName = "TankTuiJian";
				this.mSellWell.gameObject.SetActive(true);
			}
			else if (info.Hot == 1U)
			{
				this.mSellWell.spriteName = "TankHuobao";
				this.mSellWell.gameObject.SetActive(true);
			}
			else
			{
				this.mSellWell.gameObject.SetActive(false);
			}
			this.mMoneyType = 1;
			this.mMoneyIcon.spriteName = "RMB";
			this.mMoneyIcon.MakePixelPerfect();
			this.mConuseMoeny.text = data.price + string.Empty;
			if (info.give <= 0U)
			{
				this.mZengSong.gameObject.SetActive(false);
				this.mDisCountStr.gameObject.SetActive(false);
			}
			else
			{
				this.mDisCount.gameObject.SetActive(true);
				this.mDisCountStr.text = string.Format("{0}{1}", Str.L("赠"), info.give);
			}
			this.mIcon.MakePixelPerfect();
			// The icon is enlarged to 1.5 times the scale left by MakePixelPerfect.
			this.mIconScale = this.mIcon.transform.localScale;
			this.mIconScale.x = this.mIconScale.x * 1.5f;
			this.mIconScale.y = this.mIconScale.y * 1.5f;
			this.mIcon.transform.localScale = this.mIconScale;
			// The limit line appears only for a positive limitMax and a limitType other than 4 or
			// 5. It shows limitValue/limitMax after the period word, so limitValue 1 and limitMax
			// 3 read as 1/3. GetDateString gives an empty period word for types outside 1 to 3.
			if (info.limitMax > 0U && info.limitType != 4U && info.limitType != 5U)
			{
				this.limit.text = string.Concat(new object[]
				{
					Str.L("每"),
					this.GetDateString(info.limitType),
					Str.L("限购"),
					info.limitValue,
					"/",
					info.limitMax,
					Str.L("次")
				});
			}
			else
			{
				this.limit.text = string.Empty;
			}
			// clientTag 1 and 2 get the card styling with godBg, any other nonzero tag only swaps
			// the background, and 0 restores the plain button and clears the card texts.
			if (info.clientTag != 0U)
			{
				if (info.clientTag == 1U)
				{
					this.godTitle.text = Str.L("尊贵月钻卡");
					this.imageBt.gameObject.SetActive(true);
					this.mButtonBg.spriteName = "godButton";
					this.imageBt.normalSprite = "godButton";
					this.imageBt.hoverSprite = "godButtonDown";
					this.imageBt.pressedSprite = "godButtonDown";
					this.imageBt.disabledSprite = "godButton";
					// A positive limitValue is treated as an active card. The remaining whole days
					// are limitEndTime divided by 86400, so 259200 gives 3, and the X and Y
					// placeholders take the price and the diamond count.
					if (info.limitValue > 0U)
					{
						this.buyAfterTips.text = Str.L("生效中,剩余:") + info.limitEndTime / 86400U + Str.L("天");
						string text = Str.L("可正常充值,\n充X元获Y钻");
						text = text.Replace("X", data.price);
						text = text.Replace("Y", info.count.ToString());
						this.mNewTips.text = text;
						this.mName.gameObject.SetActive(false);
						this.godTips.text = string.Empty;
					}
					else
					{
						// Without an active card, the tip shows clientParam as the daily amount
						// and the name label is shown again.
						this.godTips.text = Str.L("连续30天") + "\n" + Str.L("每天赠送") + info.clientParam + Str.L("钻石");
						this.buyAfterTips.text = string.Empty;
						this.imageBt.gameObject.SetActive(true);
						this.mButtonBg.spriteName = "godButton";
						this.imageBt.normalSprite = "godButton";
						this.imageBt.hoverSprite = "godButtonDown";
						this.imageBt.pressedSprite = "godButtonDown";
						this.imageBt.disabledSprite = "godButton";
						this.mNewTips.text = string.Empty;
						this.mName.text = info.count + Str.L("钻石");
						this.mName.gameObject.SetActive(true);
					}
				}
				else if (info.clientTag == 2U)
				{
					this.godTitle.text = Str.L("尊贵周钻卡");
					this.mName.text = info.count + Str.L("钻石");
					this.imageBt.gameObject.SetActive(true);
					this.mButtonBg.spriteName = "godButton";
					this.imageBt.normalSprite = "godButton";
					this.imageBt.hoverSprite = "godButtonDown";
					this.imageBt.pressedSprite = "godButtonDown";
					this.imageBt.disabledSprite = "godButton";
					if (info.limitValue > 0U)
					{
						this.buyAfterTips.text = Str.L("生效中,剩余:") + info.limitEndTime / 86400U + Str.L("天");
						string text2 = Str.L("可正常充值,\n充X元获Y钻");
						text2 = text2.Replace("X", data.price);
						text2 = text2.Replace("Y", info.count.ToString());
						this.mNewTips.text = text2;
						this.mName.gameObject.SetActive(false);
						this.godTips.text = string.Empty;
					}
					else
					{
						this.buyAfterTips.text = string.Empty;
						this.mNewTips.text = string.Empty;
						this.mName.text = info.count + Str.L("钻石");
						this.mName.gameObject.SetActive(true);
						this.godTips.text = Str.L("连续7天") + "\n" + Str.L("每天赠送") + info.clientParam + Str.L("钻石");
					}
				}
				this.mBg.spriteName = "godBg";
			}
			else
			{
				this.mBg.spriteName = "bg_press";
				this.mButtonBg.spriteName = "button";
				this.imageBt.normalSprite = "button";
				this.imageBt.hoverSprite = "button_press";
				this.imageBt.pressedSprite = "button_press";
				this.imageBt.disabledSprite = "button";
				this.godTitle.text = string.Empty;
				this.godTips.text = string.Empty;
				this.mNewTips.text = string.Empty;
				this.buyAfterTips.text = string.Empty;
			}
		}

		/// <summary>
		/// Maps limitType 1, 2 and 3 to localized period words; every other value gives an empty
		/// string.
		/// </summary>
		private string GetDateString(uint DFlag)
		{
			if (DFlag == 1U)
			{
				return Str.L("天");
			}
			if (DFlag == 2U)
			{
				return Str.L("周");
			}
			if (DFlag == 3U)
			{
				return Str.L("月");
			}
			return string.Empty;
		}

		public void Init(TCurrencyPack data)
		{
			this.mId = (int)data.id;
			this.mName.text = data.name;
			// Icon ids below 1 are raised to 1, so an icon of 0 shows sprite "1"; sprite "7" shows
			// mSellWell.
			this.mIcon.spriteName = Math.Max(1U, data.icon) + string.Empty;
			if (this.mIcon.spriteName.Equals("7"))
			{
				this.mSellWell.gameObject.SetActive(true);
			}
			else
			{
				this.mSellWell.gameObject.SetActive(false);
			}
			this.mMoneyIcon.spriteName = "Gold";
			this.mMoneyIcon.MakePixelPerfect();
			this.mConuseMoeny.text = data.price + string.Empty;
			this.mMoneyType = 0;
			this.mIconBg.gameObject.SetActive(false);
			this.mNewTips.text = string.Empty;
			this.buyAfterTips.text = string.Empty;
			int num = 0;
			int num2 = 0;
			// Bonus counts are summed per currency starting at index 1, so the first entry is
			// never counted. Extra entries of 10 in currency 0 and none in any other currency show
			// a bonus of 10.
			for (int i = 1; i < data.items.Count; i++)
			{
				if (data.items[i].currency == 0U)
				{
					num += (int)data.items[i].count;
				}
				else
				{
					num2 += (int)data.items[i].count;
				}
			}
			// A bonus label appears only when exactly one currency has a nonzero total; when both
			// are zero or both are nonzero, the bonus widgets are hidden.
			if (num == 0 && num2 != 0)
			{
				this.mDisCountStr.text = string.Format("{0}{1}", Str.L("赠"), num2);
				this.mDisCountStr.MakePixelPerfect();
			}
			else if (num != 0 && num2 == 0)
			{
				this.mDisCountStr.text = string.Format("{0}{1}", Str.L("赠"), num);
				this.mDisCountStr.MakePixelPerfect();
			}
			else
			{
				this.mZengSong.gameObject.SetActive(false);
				this.mDisCountStr.gameObject.SetActive(false);
			}
			this.mIcon.MakePixelPerfect();
			this.mIconScale = this.mIcon.transform.localScale;
			this.mIconScale.x = this.mIconScale.x * 1.5f;
			this.mIconScale.y = this.mIconScale.y * 1.5f;
			this.mIcon.transform.localScale = this.mIconScale;
		}

		public void OnClick()
		{
			// The click is forwarded to the OnClickBuyPanelButton found in the children only when
			// JSHub.sEnableJs is set.
			if (JSHub.sEnableJs)
			{
				base.gameObject.GetComponentInChildren<OnClickBuyPanelButton>().OnClickTV();
			}
		}

		/// <summary>
		/// mMoneyType 0 sends the pack id to the server. Other types go to platform payment using
		/// the BsItemInfo stored by InitQudao, so one of those calls must have run first.
		/// </summary>
		public void SendBuy()
		{
			if (this.mMoneyType == 0)
			{
				DepotMessage.SendBuyMoney(this.mId);
			}
			else
			{
				if (PlatformManager.ANDROID_JinLi2 && this.mQudaoInfo.clientTag != 0U)
				{
					PlatformManager.SetString("s_ItemName", this.godTitle.text);
				}
				// When IsRoomOldVersion is true, the payment is dropped without any message.
				if (GlobalNetDataHolder.IsRoomOldVersion())
				{
					return;
				}
				PlatformManager.SetString("s_ItemID", this.mQuDaoData.consumecodeid);
				// The price is sent multiplied by 100, so "6" becomes "600", and it must parse as
				// an integer.
				PlatformManager.SetString("s_Price", (int.Parse(this.mQuDaoData.price) * 100).ToString());
				PlatformManager.SetString("s_ItemName", Str.L("钻石"));
				PlatformManager.SetString("s_GMD", this.mQuDaoData.cumtor);
				PlatformManager.SetString("s_DiamondsCount", this.DiamondsCount);
				PlatformManager.Pay();
			}
		}

		private UISprite mIcon;

		private UILabel mConuseMoeny;

		private UISprite mMoneyIcon;

		private UILabel mName;

		private UISprite mDisCount;

		private UILabel mDisCountStr;

		private UISprite mZengSong;

		private int mId;

		/// <summary>
		/// 0 for Init packs and 1 for InitQudao items; it chooses both the confirmation wording and
		/// the SendBuy path.
		/// </summary>
		private int mMoneyType;

		private UISprite mIconBg;

		private UISprite mSellWell;

		private UILabel m91Label;

		private UILabel godTips;

		private UILabel godTitle;

		private UILabel buyAfterTips;

		private UILabel limit;

		private UISprite mBg;

		private UISprite mButtonBg;

		private UIImageButton imageBt;

		/// <summary>
		/// Set only by the two-argument InitQudao and passed on as s_DiamondsCount.
		/// </summary>
		private string DiamondsCount;

		private UILabel mNewTips;

		private Vector3 mIconScale;

		private string mQuDaoID;

		public global::PROTO_BUSINESS.BsItemInfo mQuDaoData;

		private global::PROTO_BUSINESS.TItemInfo mQudaoInfo;
	}
}
