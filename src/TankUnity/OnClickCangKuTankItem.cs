/*
 * Fills and refreshes one depot list entry. Init finds each named child widget the first time it
 * is needed and keeps it in a field. Type 0 shows an owned tank from a DataResearchData record:
 * icon, level, name with any evolution suffix, and type badge. Any other type hides those parts
 * and shows the tip text and price instead. Init also stores the type in mIType, which Update
 * reads every frame through ShowLimitTankTime to refresh the countdown of type 0 entries from
 * TankNetDataHolder.sTanks, and a click forwards this transform to DepotMessage.
 */
using System;
using UnityEngine;

namespace TankUnity
{
	public class OnClickCangKuTankItem : MonoBehaviour
	{
		/// <summary>
		/// These match the literal sprite names that TankTypeBGSet assigns for tank types 0, 1 and
		/// 2.
		/// </summary>
		private const string cLight = "light";

		private const string cMiddle = "middle";

		private const string cWeight = "weight";

		private UISprite bg1Sprite;

		private UISprite bg2Sprite;

		private UISprite IconSprite;

		private UILabel t_LevelLabel;

		private UILabel t_NameLabel;

		private UILabel t_TipLabel;

		private Transform typeSpriteTrans;

		private UISprite t_GoldSprite;

		private UISprite t_MoneyBg;

		private UILabel t_Money;

		private UILabel tankLimit;

		private UISprite mPutTips;

		/// <summary>
		/// Type 0 takes this from data.m_TankId, other types from the id argument;
		/// ShowLimitTankTime compares it with StdID in sTanks.
		/// </summary>
		public int tankId;

		public int pos;

		/// <summary>
		/// Copied from data.m_InsTankId only for type 0, so an entry initialised with another type
		/// keeps whatever value it already had.
		/// </summary>
		public string stdId;

		/// <summary>
		/// Entry type from Init; ShowLimitTankTime does nothing unless it is 0.
		/// </summary>
		private int mIType;

		private int countDownTime;

		/// <summary>
		/// Localized countdown prefix, fetched from Str.L on first use and reused afterwards.
		/// </summary>
		private string m_Str = string.Empty;

		public OnClickCangKuTankItem()
		{
		}

		/// <summary>
		/// Picks the sprite by tank type: 0 is light, 1 middle, 2 weight; any other index leaves
		/// str empty, so the sprite name is cleared. A missing transform or UISprite is skipped.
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
		/// data is only read when type is 0, so another type never touches it. Each child is looked
		/// up with FindChild only while its field is unset, so calling Init again on a reused entry
		/// keeps the cached components.
		/// </summary>
		public void Init(DataResearchData data, int type, int id, string str, int tPos, string price)
		{
			this.mIType = type;
			if (type != 0)
			{
				this.tankId = id;
				this.pos = tPos;
			}
			else
			{
				this.tankId = data.m_TankId;
				this.pos = tPos;
				this.stdId = data.m_InsTankId;
			}
			if (!this.bg1Sprite)
			{
				this.bg1Sprite = base.transform.FindChild("Background").GetComponent<UISprite>();
			}
			// Background shows only for owned tanks, while Back is shown for every type.
			this.bg1Sprite.enabled = (type == 0 ? true : false);
			if (!this.bg2Sprite)
			{
				this.bg2Sprite = base.transform.FindChild("Back").GetComponent<UISprite>();
			}
			this.bg2Sprite.enabled = true;
			if (!this.IconSprite)
			{
				this.IconSprite = base.transform.FindChild("IconSprite").GetComponent<UISprite>();
			}
			if (type != 0)
			{
				this.IconSprite.enabled = false;
			}
			else
			{
				this.IconSprite.enabled = true;
				this.IconSprite.spriteName = data.m_TankIconId.ToString();
			}
			if (!this.t_LevelLabel)
			{
				this.t_LevelLabel = base.transform.FindChild("LevelLabel").GetComponent<UILabel>();
			}
			this.t_LevelLabel.text = (type == 0 ? data.m_TankLevel.ToString() : string.Empty);
			string str1 = null;
			if (type == 0)
			{
				str1 = data.m_TankName;
				int curTankEvolutionLevel = DataManager.GetCurTankEvolutionLevel(data.m_InsTankId);
				// A positive evolution level appends colored markup: with level 2 the name becomes
				// the tank name, then "[9a231b]+", then the text from GetCurRomanEvolution(2),
				// then "[-]" to close the color.
				if (curTankEvolutionLevel > 0)
				{
					object obj = str1;
					object[] curRomanEvolution = new object[] { obj, "[9a231b]+", DataManager.GetCurRomanEvolution(curTankEvolutionLevel), "[-]" };
					str1 = string.Concat(curRomanEvolution);
				}
			}
			if (!this.t_NameLabel)
			{
				this.t_NameLabel = base.transform.FindChild("NameLabel").GetComponent<UILabel>();
			}
			this.t_NameLabel.text = (type == 0 ? str1 : string.Empty);
			if (!this.t_TipLabel)
			{
				this.t_TipLabel = base.transform.FindChild("TipLabel").GetComponent<UILabel>();
			}
			this.t_TipLabel.text = (type == 0 ? string.Empty : str);
			if (!this.typeSpriteTrans)
			{
				this.typeSpriteTrans = base.transform.FindChild("TypeSprite");
			}
			if (type == 0)
			{
				this.TankTypeBGSet(data.m_TankType, this.typeSpriteTrans);
			}
			if (!this.t_GoldSprite)
			{
				this.t_GoldSprite = base.transform.FindChild("GoldSprite").GetComponent<UISprite>();
			}
			if (type == 0)
			{
				this.t_GoldSprite.enabled = false;
			}
			else
			{
				this.t_GoldSprite.spriteName = "Money";
				// An id of -2 keeps the gold icon hidden, while the money background and price
				// still show.
				if (id != -2)
				{
					this.t_GoldSprite.enabled = true;
				}
				else
				{
					this.t_GoldSprite.enabled = false;
				}
			}
			if (!this.t_MoneyBg)
			{
				this.t_MoneyBg = base.transform.FindChild("MoneyBG").GetComponent<UISprite>();
			}
			this.t_MoneyBg.enabled = (type == 0 ? false : true);
			if (!this.t_Money)
			{
				this.t_Money = base.transform.FindChild("MoneyLabel").GetComponent<UILabel>();
			}
			this.t_Money.text = (type == 0 ? string.Empty : price);
			if (!this.tankLimit)
			{
				this.tankLimit = base.transform.FindChild("Limit").GetComponent<UILabel>();
			}
			// Cleared here; for type 0, ShowLimitTankTime fills it again on the next frame if the
			// tank has a time limit.
			this.tankLimit.text = string.Empty;
			if (!this.mPutTips)
			{
				this.mPutTips = base.transform.FindChild("PutTips").GetComponent<UISprite>();
			}
			// The put tip shows only when the research UI has isShowPutTips set and the entry is
			// type 0.
			if (!ResearchUI.sResearchUI.isShowPutTips)
			{
				this.mPutTips.enabled = false;
			}
			else if (type == 0)
			{
				this.mPutTips.enabled = true;
			}
			else
			{
				this.mPutTips.enabled = false;
			}
		}

		/// <summary>
		/// Searches sTanks in order for the first entry whose StdID equals tankId. If one is found
		/// with a positive ExpirationTime, the label is activated and set to the prefix plus the
		/// formatted seconds. If none is found or there is no expiration, only the text is cleared
		/// and the label object stays active.
		/// </summary>
		private void ShowLimitTankTime()
		{
			if (this.mIType == 0)
			{
				if (!this.tankLimit)
				{
					this.tankLimit = base.transform.FindChild("Limit").GetComponent<UILabel>();
				}
				PROTO_TANK.TCltTankInfo tCltTankInfo = null;
				for (int i = 0; i < (int)TankNetDataHolder.sTanks.Count; i++)
				{
					if ((long)((ulong)TankNetDataHolder.sTanks[i].StdID) == (long)this.tankId)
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
		/// Refreshes the countdown on every frame.
		/// </summary>
		private void Update()
		{
			this.ShowLimitTankTime();
		}

		/// <summary>
		/// Sends depot message 99 with this entry's transform as the payload.
		/// </summary>
		public void OnClick()
		{
			DepotMessage.SendGameMessage(99, base.transform);
		}
	}
}
