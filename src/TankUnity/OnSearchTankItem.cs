/*
 * Renders one tank tile in the research list and routes clicks on it. Init stores the tank id,
 * gold kind and status in data, then branches on m_IsGold. Kinds 0, 1 and 2 each call
 * SetTankBaseInfo for the shared icon, name, level and status badges, then add their own extras.
 * Any other kind only updates data and the attack badge. Gold tanks at status 0 get a live
 * countdown from TankNetDataHolder.sTanks that Update refreshes every frame, while other statuses
 * show a fixed keep time set once by SetNotHaveTankLimit. A click hands data to ResearchUI and
 * opens a view chosen by the status.
 */
using System;
using UnityEngine;

namespace TankUnity
{
	public class OnSearchTankItem : MonoBehaviour
	{
		/// <summary>
		/// These match the literal sprite names that TankTypeBGSet assigns for tank types 0, 1 and
		/// 2.
		/// </summary>
		private const string cLight = "light";

		private const string cMiddle = "middle";

		private const string cWeight = "weight";

		private UISprite tBGSprite;

		private UILabel t_LevelLabel;

		private UILabel t_NameLabel;

		private UISprite t_CanDevSprite;

		private UISprite t_MengSprite;

		private UISprite t_IsPosSprite;

		private UISlicedSprite t_IconSprite;

		private UISlicedSprite t_TypeSprite;

		private UISprite t_DaiDevSprite;

		private Transform typeSpriteTrans;

		private UISprite tankHotSell;

		private UISlicedSprite tankAnimation;

		private UISpriteAnimation sprite;

		private UILabel tankGoldTips;

		private UILabel tankLimit;

		private UILabel tankLimit1;

		private UISprite mNewType;

		private Transform tankEvolution;

		/// <summary>
		/// Id, gold kind and status copied in by Init; ShowLimitTankTime and OnClick branch on
		/// them, and OnClick stores this value in ResearchUI.sData.
		/// </summary>
		public TankItemData data;

		private int countDownTime;

		/// <summary>
		/// Localized countdown prefix, fetched from Str.L on first use and shared by both limit
		/// labels.
		/// </summary>
		private string m_Str = string.Empty;

		public OnSearchTankItem()
		{
		}

		private void Awake()
		{
		}

		/// <summary>
		/// Picks the sprite by tank type: 0 is light, 1 middle, 2 weight; any other index clears
		/// the sprite name. A missing transform or UISprite is skipped.
		/// </summary>
		private void TankTypeBGSet(int index, Transform t_Trans)
		{
			if (t_Trans)
			{
				UISprite component = t_Trans.GetComponent<UISprite>();
				if (component)
				{
					string str = string.Empty;
					switch (index)
					{
						case 0:
						{
							str = "light";
							break;
						}
						case 1:
						{
							str = "middle";
							break;
						}
						case 2:
						{
							str = "weight";
							break;
						}
					}
					component.spriteName = str;
				}
			}
		}

		/// <summary>
		/// Returns true as soon as an entry in TankNetDataHolder.sSelTanks has an Id equal to id,
		/// and false for an empty list or no match; SetTankBaseInfo shows the isPos sprite on true.
		/// </summary>
		private bool IsNotPutPos(string id)
		{
			bool flag;
			int num = 0;
			while (num < (int)TankNetDataHolder.sSelTanks.Count)
			{
				if (TankNetDataHolder.sSelTanks[num].Id != id)
				{
					num++;
				}
				else
				{
					flag = true;
					return flag;
				}
			}
			return false;
		}

		/// <summary>
		/// Looks up each child widget the first time it is needed, then fills the level, name, type
		/// badge, icon and status badges from tData.
		/// </summary>
		private void SetTankBaseInfo(DataResearchData tData, int tStatus)
		{
			if (!this.t_LevelLabel)
			{
				this.t_LevelLabel = base.transform.FindChild("LevelLabel").GetComponent<UILabel>();
			}
			if (!this.t_NameLabel)
			{
				this.t_NameLabel = base.transform.FindChild("NameLabel").GetComponent<UILabel>();
			}
			if (!this.typeSpriteTrans)
			{
				this.typeSpriteTrans = base.transform.FindChild("TypeSprite");
			}
			if (!this.t_CanDevSprite)
			{
				this.t_CanDevSprite = base.transform.FindChild("canDev").GetComponent<UISprite>();
			}
			if (!this.t_MengSprite)
			{
				this.t_MengSprite = base.transform.FindChild("Meng").GetComponent<UISprite>();
			}
			if (!this.t_IsPosSprite)
			{
				this.t_IsPosSprite = base.transform.FindChild("isPos").GetComponent<UISprite>();
			}
			if (!this.t_IconSprite)
			{
				this.t_IconSprite = base.transform.FindChild("icon").GetComponent<UISlicedSprite>();
			}
			if (!this.tankEvolution)
			{
				this.tankEvolution = base.transform.FindChild("Evolution");
			}
			// Evolution is hidden at the start of every call, so it only shows for status 0 tanks
			// at evolution level 0 that pass ChecksTanksEvolutionCondition.
			this.tankEvolution.gameObject.SetActive(false);
			this.t_LevelLabel.text = tData.m_TankLevel.ToString();
			this.t_NameLabel.text = tData.m_TankName;
			int curTankEvolutionLevel = DataManager.GetCurTankEvolutionLevel(tData.m_InsTankId);
			if (tStatus == 0)
			{
				// With evolution level 1, the name becomes the tank name followed by "[9a231b]+",
				// the text from GetCurRomanEvolution(1), and "[-]" to end the color.
				if (curTankEvolutionLevel > 0)
				{
					UILabel uILabel = this.t_NameLabel;
					string mTankName = tData.m_TankName;
					object[] curRomanEvolution = new object[] { mTankName, "[9a231b]+", DataManager.GetCurRomanEvolution(curTankEvolutionLevel), "[-]" };
					uILabel.text = string.Concat(curRomanEvolution);
				}
				else if (curTankEvolutionLevel == 0)
				{
					if (!DataManager.ChecksTanksEvolutionCondition(tData.m_TankId))
					{
						this.tankEvolution.gameObject.SetActive(false);
					}
					else
					{
						this.tankEvolution.gameObject.SetActive(true);
					}
				}
			}
			this.TankTypeBGSet(tData.m_TankType, this.typeSpriteTrans);
			this.t_IconSprite.spriteName = tData.m_TankIconId.ToString();
			this.t_IsPosSprite.enabled = this.IsNotPutPos(tData.m_InsTankId);
			// Status 0 and 2 hide both sprites, -1 shows only Meng, and 1 shows canDev unless the
			// tank id is 65. Any other status leaves both sprites as they were.
			if (tStatus == 0 || tStatus == 2)
			{
				this.t_CanDevSprite.enabled = false;
				this.t_MengSprite.enabled = false;
				return;
			}
			if (tStatus == -1)
			{
				this.t_CanDevSprite.enabled = false;
				this.t_MengSprite.enabled = true;
				return;
			}
			if (tStatus == 1)
			{
				if (tData.m_TankId == 65)
				{
					this.t_CanDevSprite.enabled = false;
				}
				else
				{
					this.t_CanDevSprite.enabled = true;
				}
				this.t_MengSprite.enabled = false;
			}
		}

		public void Init(DataResearchData tData, int tStatus)
		{
			this.data.id = tData.m_TankId;
			this.data.isGold = tData.m_IsGold;
			this.data.status = tStatus;
			// The attack-type badge is only changed for gold kinds other than 0: attack types 1, 2
			// and 3 each pick a sprite, and 0 or any other value hides it.
			if (tData.m_IsGold != 0)
			{
				if (!this.mNewType)
				{
					this.mNewType = base.transform.FindChild("NewType").GetComponent<UISprite>();
				}
				if (tData.m_AttackType == 0)
				{
					this.mNewType.enabled = false;
				}
				else if (tData.m_AttackType == 1)
				{
					this.mNewType.spriteName = "TDanJia";
					this.mNewType.enabled = true;
				}
				else if (tData.m_AttackType == 2)
				{
					this.mNewType.spriteName = "THuoYan";
					this.mNewType.enabled = true;
				}
				else if (tData.m_AttackType != 3)
				{
					this.mNewType.enabled = false;
				}
				else
				{
					this.mNewType.spriteName = "THuoBao";
					this.mNewType.enabled = true;
				}
			}
			// Kind 0 sets the name color to white and shows daiDev only for status 2.
			if (tData.m_IsGold == 0)
			{
				this.SetTankBaseInfo(tData, tStatus);
				this.t_NameLabel.color = Color.white;
				if (!this.t_DaiDevSprite)
				{
					this.t_DaiDevSprite = base.transform.FindChild("daiDev").GetComponent<UISprite>();
				}
				if (tStatus != 2)
				{
					this.t_DaiDevSprite.enabled = false;
				}
				else
				{
					this.t_DaiDevSprite.enabled = true;
				}
			}
			else if (tData.m_IsGold == 1)
			{
				this.SetTankBaseInfo(tData, tStatus);
				if (!this.tankHotSell)
				{
					this.tankHotSell = base.transform.FindChild("HotSell").GetComponent<UISprite>();
				}
				// The hot-sell badge is hidden when there is no matching entry or when its status
				// maps to an empty sprite name.
				PROTO_TANK.TCltHotSell tankHotSell = this.GetTankHotSell(tData.m_TankId);
				if (tankHotSell != null)
				{
					string tankHotSellSprite = this.GetTankHotSellSprite((uint)tankHotSell.Status);
					if (string.IsNullOrEmpty(tankHotSellSprite))
					{
						this.tankHotSell.enabled = false;
					}
					else
					{
						this.tankHotSell.spriteName = tankHotSellSprite;
						this.tankHotSell.enabled = true;
					}
				}
				else
				{
					this.tankHotSell.enabled = false;
				}
				if (!this.tankAnimation)
				{
					this.tankAnimation = base.transform.FindChild("Animation").GetComponent<UISlicedSprite>();
				}
				if (!this.tankGoldTips)
				{
					this.tankGoldTips = base.transform.FindChild("TipsLabel").GetComponent<UILabel>();
				}
				if (!this.sprite)
				{
					this.sprite = this.tankAnimation.GetComponent<UISpriteAnimation>();
				}
				// The animation object and its UISpriteAnimation run only for status 0 and 1.
				if (tStatus == 0 || tStatus == 1)
				{
					this.tankAnimation.gameObject.SetActive(true);
					this.sprite.enabled = true;
				}
				else
				{
					this.tankAnimation.gameObject.SetActive(false);
					this.sprite.enabled = false;
				}
				// Tank id 65 shows the localized tips label; every other tank hides it.
				if (tData.m_TankId != 65)
				{
					this.tankGoldTips.gameObject.SetActive(false);
				}
				else
				{
					this.tankGoldTips.text = Str.L("[DD3632]首充专属[-]", null);
					this.tankGoldTips.gameObject.SetActive(true);
				}
				if (!this.tankLimit)
				{
					this.tankLimit = base.transform.FindChild("LimitTimeLabel").GetComponent<UILabel>();
				}
				// LimitTimeLabel is cleared here, and ShowLimitTankTime refills it each frame for
				// status 0. LimitTime1Label is handled separately by SetNotHaveTankLimit.
				this.tankLimit.text = string.Empty;
				this.SetNotHaveTankLimit(tData, tStatus);
			}
			else if (tData.m_IsGold == 2)
			{
				this.SetTankBaseInfo(tData, tStatus);
				if (!this.tankHotSell)
				{
					this.tankHotSell = base.transform.FindChild("HotSell").GetComponent<UISprite>();
				}
				PROTO_TANK.TCltHotSell tankHotSell1 = this.GetTankHotSell(tData.m_TankId);
				if (tankHotSell1 != null)
				{
					string str = this.GetTankHotSellSprite((uint)tankHotSell1.Status);
					if (string.IsNullOrEmpty(str))
					{
						this.tankHotSell.enabled = false;
					}
					else
					{
						this.tankHotSell.spriteName = str;
						this.tankHotSell.enabled = true;
					}
				}
				else
				{
					this.tankHotSell.enabled = false;
				}
				if (!this.tankAnimation)
				{
					this.tankAnimation = base.transform.FindChild("Animation").GetComponent<UISlicedSprite>();
				}
				if (!this.tankGoldTips)
				{
					this.tankGoldTips = base.transform.FindChild("TipsLabel").GetComponent<UILabel>();
				}
				if (!this.sprite)
				{
					this.sprite = this.tankAnimation.GetComponent<UISpriteAnimation>();
				}
				// Kind 2 differs from kind 1 only in always hiding the animation and the tips
				// label.
				this.tankAnimation.gameObject.SetActive(false);
				this.tankGoldTips.gameObject.SetActive(false);
				this.sprite.enabled = false;
				if (!this.tankLimit)
				{
					this.tankLimit = base.transform.FindChild("LimitTimeLabel").GetComponent<UILabel>();
				}
				this.tankLimit.text = string.Empty;
				this.SetNotHaveTankLimit(tData, tStatus);
			}
		}

		/// <summary>
		/// Shows the fixed keep time for tanks not at status 0. For example, status 1 with
		/// m_TankKeepTime 3600 activates LimitTime1Label with the prefix followed by
		/// GetSecondsTimeShow(3600), while status 0 or a keep time of 0 or less hides the label.
		/// </summary>
		private void SetNotHaveTankLimit(DataResearchData tData, int tStatus)
		{
			if (!this.tankLimit1)
			{
				this.tankLimit1 = base.transform.FindChild("LimitTime1Label").GetComponent<UILabel>();
			}
			if (tStatus != 0 && tData.m_TankKeepTime > 0)
			{
				this.tankLimit1.gameObject.SetActive(true);
				if (string.IsNullOrEmpty(this.m_Str))
				{
					this.m_Str = Str.L("限时:", null);
				}
				this.tankLimit1.text = string.Concat(this.m_Str, GameUtil.GetSecondsTimeShow(tData.m_TankKeepTime));
				return;
			}
			this.tankLimit1.gameObject.SetActive(false);
		}

		/// <summary>
		/// Runs only for gold tanks at status 0. It finds the first sTanks entry whose StdID equals
		/// data.id. A positive ExpirationTime shows the prefix and the formatted seconds on
		/// LimitTimeLabel; otherwise only the text is cleared and the label stays active.
		/// </summary>
		private void ShowLimitTankTime()
		{
			if (this.data.status == 0 && this.data.isGold != 0)
			{
				if (!this.tankLimit)
				{
					this.tankLimit = base.transform.FindChild("LimitTimeLabel").GetComponent<UILabel>();
				}
				PROTO_TANK.TCltTankInfo tCltTankInfo = null;
				for (int i = 0; i < (int)TankNetDataHolder.sTanks.Count; i++)
				{
					if ((long)((ulong)TankNetDataHolder.sTanks[i].StdID) == this.data.id)
					{
						tCltTankInfo = TankNetDataHolder.sTanks[i];
						break;
					}
				}
				if (tCltTankInfo != null && tCltTankInfo.ExpirationTime > 0)
				{
					this.countDownTime = Convert.ToInt32(tCltTankInfo.ExpirationTime);
					if (this.countDownTime >= 1)
					{
						if (!this.tankLimit.gameObject.activeSelf)
						{
							this.tankLimit.gameObject.SetActive(true);
						}
						if (string.IsNullOrEmpty(this.m_Str))
						{
							this.m_Str = Str.L("限时:", null);
						}
						this.tankLimit.text = string.Concat(this.m_Str, GameUtil.GetSecondsTimeShow(this.countDownTime));
						if (this.countDownTime <= 0)
						{
							this.tankLimit.text = string.Empty;
							this.tankLimit.gameObject.SetActive(false);
						}
					}
				}
				else
				{
					this.tankLimit.text = string.Empty;
				}
			}
		}

		/// <summary>
		/// sData is set before the status check, so it changes even when the status opens nothing.
		/// Statuses 1, -1 and 2 call Show(1), and status 0 calls Show(2).
		/// </summary>
		public void OnClick()
		{
			ResearchUI.sData = this.data;
			if (this.data.status == 1 || this.data.status == -1 || this.data.status == 2)
			{
				ResearchUI.sResearchUI.Show(1);
				return;
			}
			if (this.data.status == 0)
			{
				ResearchUI.sResearchUI.Show(2);
			}
		}

		/// <summary>
		/// Returns null when the hot-sell list is unset. Otherwise it converts the id to uint,
		/// which throws for a negative id, and finds the entry with that StdId.
		/// </summary>
		private PROTO_TANK.TCltHotSell GetTankHotSell(int uId)
		{
			if (TankNetDataHolder.sTankHotSell == null)
			{
				return null;
			}
			uint num = Convert.ToUInt32(uId);
			PROTO_TANK.TCltHotSell tCltHotSell = TankNetDataHolder.sTankHotSell.Find((PROTO_TANK.TCltHotSell a) => a.StdId == num);
			return tCltHotSell;
		}

		/// <summary>
		/// Maps statuses 1 to 4 to badge sprite names. Status 0 and any larger value give an empty
		/// string, which Init treats as no badge.
		/// </summary>
		private string GetTankHotSellSprite(uint status)
		{
			switch (status)
			{
				case 0:
				{
					return string.Empty;
				}
				case 1:
				{
					return "TankXin";
				}
				case 2:
				{
					return "TankHuoBao";
				}
				case 3:
				{
					return "TankZhe";
				}
				case 4:
				{
					return "TankTuiJian";
				}
			}
			return string.Empty;
		}

		private void SetTankItemBG(GameObject t_GameObject, int status)
		{
		}

		/// <summary>
		/// Refreshes the countdown on every frame.
		/// </summary>
		private void Update()
		{
			this.ShowLimitTankTime();
		}
	}
}
