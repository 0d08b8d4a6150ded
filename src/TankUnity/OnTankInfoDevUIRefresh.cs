/*
 * Drives a Unity NGUI panel that shows one tank's stats and what it takes to develop it, and
 * reacts to game messages. Awake registers the component with GameManager as a UI update observer
 * and OnDestroy unregisters it. UpdateUI branches on message type 1002 and the command number.
 * Command 81 looks up the tank's research record, renders its model into a texture and calls
 * setValue, which stores the record in m_CurData. setInfoValue and the RefreshDev* methods then
 * build colored strings and ConfigInfo copies them onto labels. Later commands reuse m_CurData and
 * TankId from the last command 81, and Update keeps the texture and particle effects current each
 * frame.
 */
using System;
using System.Collections;
using UnityEngine;
namespace TankUnity
{
	public class OnTankInfoDevUIRefresh : MonoBehaviour, IUIUpdate
	{
		private const string devButtonname1 = "yanfa1";

		private const string devButtonname2 = "yanfa2";

		private const string devButtonname3 = "goumai1";

		private const string devButtonname4 = "goumai2";

		private const int NeedExpLabelLocalHeight = -185;

		public GameObject showTankObject;

		public GameObject m_TankInfoUI;

		public GameObject m_TankDevelopUI;

		public GameObject m_ResearchUI;

		public GameObject m_ResearchBase;

		public GameObject m_TankStrengthUI;

		public GameObject m_TextureObject;

		public GameObject m_StrengthButton;

		public GameObject m_DevButton;

		public GameObject m_GoActiveButton;

		public GameObject m_BuyUI;

		public ParticleSystem m_AddTankSystem;

		public ParticleSystem m_JunXianSystem;

		/// <summary>
		/// Cleared on every RefreshDevNeedPart call and set true only when a regular tank's part
		/// levels fall short; setInfoValue reads it afterwards to decide whether the strength
		/// button and its tip are shown.
		/// </summary>
		private bool isShowStrengthBtn;

		/// <summary>
		/// Tank name from the current record; setInfoValue writes it and ConfigInfo copies it to
		/// m_Info_MingCheng_UILabel.
		/// </summary>
		private string m_Info_MingCheng;

		private string m_InfoType;

		public UILabel m_Info_MingCheng_UILabel;

		public UILabel m_InfoType_UILabel;

		/// <summary>
		/// Each private m_Info_* string below holds NGUI color-tagged text ([rrggbb]...[-]) built
		/// by setInfoValue or a RefreshDev* method and pushed to its matching label by ConfigInfo
		/// or the command 90 branch.
		/// </summary>
		private string m_Info_XieLiang;

		private string m_Info_Level;

		private string m_Info_GongJi;

		private string m_Info_HuJiaZhi;

		private string m_Info_GeDangZhi;

		private string m_Info_SuDu;

		private string m_Info_ZhuangTianShiJian;

		private string m_Info_ZhuanWanSuDu;

		private string m_Info_ChuanJiaZhi;

		private string m_Info_PaoTaZhuansu;

		private string m_Info_TiaoDanLv;

		private string m_Info_DuanLieLv;

		private string m_Info_HuoPaoJingDu;

		private string m_Info_ShouSunLv;

		private string m_Info_MiaoZhunShiJian;

		private string m_Info_QiHuoGaiLv;

		private string m_Info_HouZhuangJia;

		private string m_Info_CeZhuangJia;

		private string m_Info_QianZhuangJia;

		private string m_Info_NeedPartLevel;

		private string m_Info_NeedExp;

		private string m_Info_NeedGold;

		/// <summary>
		/// Nine extra attribute slots whose content depends on the tank's attack type; ConfigInfo
		/// hides the label of any slot left null or empty.
		/// </summary>
		private string m_Info_NewAtt1;

		private string m_Info_NewAtt2;

		private string m_Info_NewAtt3;

		private string m_Info_NewAtt4;

		private string m_Info_NewAtt5;

		private string m_Info_NewAtt6;

		private string m_Info_NewAtt7;

		private string m_Info_NewAtt8;

		private string m_Info_NewAtt9;

		private string m_Info_Fight;

		public UILabel m_Info_XieLiang_UILabel;

		public UILabel m_Info_Level_UILabel;

		public UILabel m_Info_GongJi_UILabel;

		public UILabel m_Info_GeDangZhi_UILabel;

		public UILabel m_Info_SuDu_UILabel;

		public UILabel m_Info_ZhuangTianShiJian_UILabel;

		public UILabel m_Info_ZhuanWanSuDu_UILabel;

		public UILabel m_Info_HouZhuangJiaLabel;

		public UILabel m_Info_CeZhuangJiaLabel;

		public UILabel m_Info_QianZhuangJiaLabel;

		public UILabel m_Info_ChuanJiaZhi_UILabel;

		public UILabel m_Info_PaoTaZhuansu_UILabel;

		public UILabel m_Info_TiaoDanLv_UILabel;

		public UILabel m_Info_DuanLieLv_UILabel;

		public UILabel m_Info_HuoPaoJingDu_UILabel;

		public UILabel m_Info_ShouSunLv_UILabel;

		public UILabel m_Info_MiaoZhunShiJian_UILabel;

		public UILabel m_Info_QiHuoGaiLv_UILabel;

		public UILabel m_Info_NeedPartLevel_UILabel;

		public UILabel m_Info_NeedExp_UILabel;

		public UILabel m_Info_NeedGold_UILabel;

		public UILabel m_Info_NeedGood_UILabel;

		public UILabel m_Info_NewAtt1_Label;

		public UILabel m_Info_NewAtt2_Label;

		public UILabel m_Info_NewAtt3_Label;

		public UILabel m_Info_NewAtt4_Label;

		public UILabel m_Info_NewAtt5_Label;

		public UILabel m_Info_NewAtt6_Label;

		public UILabel m_Info_NewAtt7_Label;

		public UILabel m_Info_NewAtt8_Label;

		public UILabel m_Info_NewAtt9_Label;

		/// <summary>
		/// Not set in the inspector; ConfigInfo finds it under TankAtt/Info_3Fight the first time
		/// it runs.
		/// </summary>
		private UILabel m_INfoFight_Label;

		public UILabel m_GoldTips;

		public UILabel m_DevTitle;

		/// <summary>
		/// Left, right and bottom panel roots, found by path in ConfigInfo on first use.
		/// </summary>
		private GameObject m_RightBase;

		private GameObject m_LeftBase;

		/// <summary>
		/// Id of the tank shown by the last command 81; command 96 sends it as the develop request,
		/// and it stays 0 until a tank has been shown.
		/// </summary>
		private int TankId;

		/// <summary>
		/// Research record of the shown tank, set by setValue; the check button and commands 98 and
		/// 90 read it.
		/// </summary>
		private DataResearchData m_CurData;

		/// <summary>
		/// When true, IsAddTankEffectStop starts the JunXian effect once the add-tank effect has
		/// finished.
		/// </summary>
		private bool isNotShowJunXianEffect;

		public Transform mOpenVipUITrans;

		public Transform mOpenBuyUITrans;

		public Transform mOpenZBUITrans;

		public UILabel mOpenVipTips;

		public UILabel mOpenStrenthTips;

		public UILabel mOpenBuyTips;

		/// <summary>
		/// RefreshDevNeedGold writes the player's current amount of the required currency here and
		/// the required price into mGuideMaxGold, for every currency branch.
		/// </summary>
		public uint mGuideNeedGold;

		public uint mGuideMaxGold;

		/// <summary>
		/// Taken from the inspector if assigned, otherwise looked up by path in Awake.
		/// </summary>
		private Transform mCheckButton;

		public GameObject m_BottomBase;

		public GameObject TankAttObject;

		public GameObject m_TankSellOb;

		public UISprite m_TankSellTpSprite;

		public UILabel m_TankSellPrice;

		private void Awake()
		{
			// Registration happens in Awake, so messages arrive even while the panel is hidden;
			// UpdateUI drops them while the object is inactive.
			GameManager.RegisterUIUpdateObserver(this);
			if (null == this.mCheckButton)
			{
				// The path must exist under this transform, otherwise the listener setup below
				// fails on a null transform.
				this.mCheckButton = base.transform.FindChild("CenterAnchor/Left/LeftBase/CheckButton");
			}
			UIEventListener listener = UIEventListener.Get(this.mCheckButton.gameObject);
			listener.onClick = new UIEventListener.VoidDelegate(this.OnClickCheckButton);
		}

		/// <summary>
		/// Opens the research panel on the tank currently shown, using the model id and outer-gold
		/// flag of m_CurData, so it depends on a command 81 having set m_CurData.
		/// </summary>
		private void OnClickCheckButton(GameObject g)
		{
			ResearchUI.sResearchUI.ShowUIPanel();
			ResearchUI.sResearchUI.SetCurTank(this.m_CurData.m_TankModelId, this.m_CurData.m_IsOuterGold);
		}

		private void OnDestroy()
		{
			GameManager.UnRegisterUIUpdateObserver(this);
		}

		/// <summary>
		/// Linear scan of every entry in DataManager.s_TankList, comparing each record's m_TankId
		/// with t_Id; returns the first match, or null when no record has that id.
		/// </summary>
		private DataResearchData GetTankData(int t_Id)
		{
			foreach (DictionaryEntry dictionaryEntry in DataManager.s_TankList)
			{
				DataResearchData dataResearchData = (DataResearchData)dictionaryEntry.Value;
				if (t_Id == dataResearchData.m_TankId)
				{
					return dataResearchData;
				}
			}
			return null;
		}

		/// <summary>
		/// Each command is checked in its own if, so the order of the blocks does not matter and a
		/// message runs at most the one block whose command matches.
		/// </summary>
		public void UpdateUI(MessageObject Msg)
		{
			// While the panel is hidden, no command is handled, so m_CurData and TankId keep the
			// values from before it was hidden.
			if (!base.transform.gameObject.activeInHierarchy)
			{
				return;
			}
			// Command 81 carries a TankItemData in mObj and selects the tank to show.
			if (Msg.mType == 1002 && Msg.mCmd == 81)
			{
				if (this.showTankObject)
				{
					this.showTankObject.SetActive(true);
				}
				TankItemData tankItemData = (TankItemData)Msg.mObj;
				DataResearchData tankData = this.GetTankData(tankItemData.id);
				// The model is placed into the render setup before the texture is read, so the
				// first frame already shows the new tank.
				DataManager.SetResearchShowTank(this.m_TextureObject.transform, this.showTankObject, Convert.ToUInt32(tankData.m_TankModelId), tankData.m_IsOuterGold);
				UITexture component = this.m_TextureObject.GetComponent<UITexture>();
				RenderTank component2 = this.showTankObject.transform.FindChild("Camera").GetComponent<RenderTank>();
				component.mainTexture = component2.GetTexture();
				component2.isShow = true;
				// setValue fills all labels from the record keyed by the id; TankId is stored
				// after it.
				this.setValue(tankItemData);
				this.TankId = tankItemData.id;
			}
			// Command 98 tries to place the current tank into the next free warehouse position,
			// then closes the develop view and returns to the info view.
			if (Msg.mType == 1002 && Msg.mCmd == 98)
			{
				this.IsNotSendPutTankPort(this.m_CurData.m_InsTankId);
				if (this.m_TankDevelopUI && this.m_TankDevelopUI.activeSelf)
				{
					this.m_TankDevelopUI.SetActive(false);
				}
				// In joystick mode a visible error panel is not left on screen: its label text is
				// sent on as game message 211 and the panel is hidden.
				if (JoyStick.JSHub.sEnableJs)
				{
					GameObject gameObject = GameObject.Find("UI Root (2D)/Camera/ErrorPanel");
					if (gameObject != null && gameObject.activeInHierarchy)
					{
						string text = gameObject.gameObject.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text;
						DepotMessage.SendGameMessage(211, Str.L(text));
						gameObject.gameObject.SetActive(false);
					}
				}
				if (this.m_TankInfoUI && !this.m_TankInfoUI.activeSelf)
				{
					this.m_TankInfoUI.SetActive(true);
				}
				// Sends command 82 with the current tank id to the game side, then game message
				// 92.
				MessageObject messageObject = new MessageObject();
				messageObject.mType = 1002;
				messageObject.mCmd = 82;
				messageObject.mObj = this.m_CurData.m_TankId;
				GameManager.SendMessage(SendType.Send_Game, messageObject);
				DepotMessage.SendGameMessage(92);
			}
			// Command 86 leaves the panel: both effects stop, the research view comes back, the
			// model is hidden and the research panel is refreshed with -1.
			if (Msg.mType == 1002 && Msg.mCmd == 86)
			{
				this.StopAddTankEffect();
				this.StopJunXianEffect();
				if (this.m_ResearchUI && !this.m_ResearchUI.activeSelf)
				{
					this.m_ResearchUI.SetActive(true);
				}
				if (this.m_TankDevelopUI && this.m_TankDevelopUI.activeSelf)
				{
					this.m_TankDevelopUI.SetActive(false);
				}
				if (this.showTankObject && this.showTankObject.activeSelf)
				{
					this.showTankObject.SetActive(false);
				}
				DepotMessage.OnResearchUIRefresh(-1);
			}
			// Command 83 carries the tank type as a boxed int in mObj; the cast fails for any
			// other type.
			if (Msg.mType == 1002 && Msg.mCmd == 83)
			{
				PanelUIController.GetUI().GoToPanelUI(PanelUI.StrengthenUI_1, true);
				UIStrength.mChooseTankType = (int)Msg.mObj;
				UIStrength.mChooseUpdate = true;
				DepotMessage.SendGameMessage(104, Msg.mObj);
				if (this.m_TankDevelopUI && this.m_TankDevelopUI.activeSelf)
				{
					this.m_TankDevelopUI.SetActive(false);
				}
				if (this.showTankObject && this.showTankObject.activeSelf)
				{
					this.showTankObject.SetActive(false);
				}
				// The parent of the research view is hidden while the view itself is set active,
				// so it reappears when the parent is shown again.
				if (this.m_ResearchUI)
				{
					this.m_ResearchUI.transform.parent.gameObject.SetActive(false);
					this.m_ResearchUI.SetActive(true);
				}
			}
			// The tech levels changed: the requirements are drawn again for the tank the panel shows
			// (none until a tank was opened, mCmd 81).
			if (Msg.mType == 1002 && Msg.mCmd == 90 && this.m_CurData != null)
			{
				this.RefreshDevNeedPart(this.m_CurData);
				this.RefreshDevNeedExp(this.m_CurData);
				this.RefreshDevNeedGold(this.m_CurData);
				this.RefreshDevNeedGood(this.m_CurData);
				this.m_Info_NeedPartLevel_UILabel.text = this.m_Info_NeedPartLevel;
				this.m_Info_NeedExp_UILabel.text = this.m_Info_NeedExp;
				this.m_Info_NeedGold_UILabel.text = this.m_Info_NeedGold;
			}
			// Command 96 requests development of the tank from the last command 81, converted to
			// uint.
			if (Msg.mType == 1002 && Msg.mCmd == 96)
			{
				DepotMessage.OnResearchDevelopTank(Convert.ToUInt32(this.TankId));
			}
			// Command 88 closes the tank views, sets the activity flag and sends depot message
			// type 60, command 2.
			if (Msg.mType == 1002 && Msg.mCmd == 88)
			{
				if (this.m_TankDevelopUI && this.m_TankDevelopUI.activeSelf)
				{
					this.m_TankDevelopUI.SetActive(false);
				}
				if (this.showTankObject && this.showTankObject.activeSelf)
				{
					this.showTankObject.SetActive(false);
				}
				if (this.m_ResearchUI)
				{
					this.m_ResearchUI.transform.parent.gameObject.SetActive(false);
					this.m_ResearchUI.SetActive(true);
				}
				TankNetDataHolder.sActivityOpenByShouchong = true;
				MessageObject messageObject2 = new MessageObject();
				messageObject2.mType = 60;
				messageObject2.mCmd = 2;
				GameManager.SendMessage(SendType.Send_Depot, messageObject2);
			}
			// Command 97 carries a boxed int choice: 0 opens the buy panel, 1 opens the activity
			// only when sRoomCodeVersion equals one of the two listed strings, and any other value
			// just closes the views.
			if (Msg.mType == 1002 && Msg.mCmd == 97)
			{
				int num = (int)Msg.mObj;
				if (this.m_TankDevelopUI && this.m_TankDevelopUI.activeSelf)
				{
					this.m_TankDevelopUI.SetActive(false);
				}
				if (this.showTankObject && this.showTankObject.activeSelf)
				{
					this.showTankObject.SetActive(false);
				}
				if (this.m_ResearchUI)
				{
					this.m_ResearchUI.transform.parent.gameObject.SetActive(false);
					this.m_ResearchUI.SetActive(true);
				}
				switch (num)
				{
				case 0:
					if (this.m_BuyUI)
					{
						this.m_BuyUI.SetActive(true);
					}
					break;
				case 1:
					if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.9") || GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.2.4"))
					{
						TankNetDataHolder.sAcvivityOpenByVip = true;
						MessageObject messageObject3 = new MessageObject();
						messageObject3.mType = 60;
						messageObject3.mCmd = 2;
						GameManager.SendMessage(SendType.Send_Depot, messageObject3);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Only the z of the local position is changed; x and y keep their placed values.
		/// </summary>
		private void Start()
		{
			base.transform.localPosition = new Vector3(base.transform.localPosition.x, base.transform.localPosition.y, -50f);
		}

		/// <summary>
		/// The texture is reassigned every frame while the model is shown, so the UITexture always
		/// holds whatever RenderTank.GetTexture currently returns.
		/// </summary>
		private void Update()
		{
			if (this.showTankObject && this.showTankObject.activeSelf)
			{
				UITexture component = this.m_TextureObject.GetComponent<UITexture>();
				RenderTank component2 = this.showTankObject.transform.FindChild("Camera").GetComponent<RenderTank>();
				component.mainTexture = component2.GetTexture();
				component2.isShow = true;
			}
			this.IsAddTankEffectStop();
		}

		/// <summary>
		/// Polled from Update: once the add-tank effect has finished playing while its object is
		/// still active, the object is turned off and, if flagged, the JunXian effect starts; the
		/// flag is cleared in both cases.
		/// </summary>
		private void IsAddTankEffectStop()
		{
			if (this.m_AddTankSystem && this.m_AddTankSystem.gameObject.activeSelf && this.m_AddTankSystem.isStopped)
			{
				this.m_AddTankSystem.Stop();
				this.m_AddTankSystem.gameObject.SetActive(false);
				if (this.isNotShowJunXianEffect)
				{
					this.StartJunXianEffect();
				}
				this.isNotShowJunXianEffect = false;
			}
		}

		/// <summary>
		/// The record is looked up by the id converted to a string key, for example id 12 gives key
		/// "12"; when the lookup gives null nothing is changed and the previous tank's data stays
		/// on screen.
		/// </summary>
		private void setValue(TankItemData t_Data)
		{
			DataResearchData dataResearchData = (DataResearchData)DataManager.s_TankList[t_Data.id + string.Empty];
			if (dataResearchData != null)
			{
				this.m_CurData = dataResearchData;
				this.setInfoValue(dataResearchData, t_Data);
				this.SetIsCanSell(dataResearchData);
			}
		}

		/// <summary>
		/// Builds every stat string from the record, then the requirement strings, then sets
		/// buttons and finally pushes everything to labels. Raw values are scaled before
		/// formatting: move speed 36000 becomes "36.00km/h", reload 2500 becomes "2.50s", rotate
		/// speed 450000 becomes "45.00", and rates such as 1250 become "12.50%".
		/// </summary>
		private void setInfoValue(DataResearchData data, TankItemData t_Data)
		{
			this.m_Info_XieLiang = "[bbd048]" + Str.L("生命值:") + "[-][a0a486]" + data.m_HpMax + "[-]";
			this.m_Info_Level = "[bbd048]" + Str.L("等级:") + "[-][a0a486]" + data.m_TankLevel + "[-]";
			this.m_Info_GongJi = "[bbd048]" + Str.L("攻击力:") + "[-][a0a486]" + data.m_Attack + "[-]";
			this.m_Info_HuJiaZhi = "[bbd048]" + Str.L("护甲值:") + "[-][a0a486]" + data.m_PreArmor + "[-]";
			this.m_Info_HouZhuangJia = "[bbd048]" + Str.L("后装甲:") + "[-][a0a486]" + data.m_BackArmor + "[-]";
			this.m_Info_CeZhuangJia = "[bbd048]" + Str.L("侧装甲:") + "[-][a0a486]" + data.m_SideArmor + "[-]";
			this.m_Info_QianZhuangJia = "[bbd048]" + Str.L("前装甲:") + "[-][a0a486]" + data.m_PreArmor + "[-]";
			this.m_Info_GeDangZhi = "[bbd048]" + Str.L("格挡:") + "[-][a0a486]" + data.m_PreParry + "[-]";
			this.m_Info_SuDu = "[bbd048]" + Str.L("移动速度:") + "[-][a0a486]" + (data.m_BodyMoveSpeed / 1000f).ToString("F2") + "km/h[-]";
			this.m_Info_ZhuangTianShiJian = "[bbd048]" + Str.L("装填时间:") + "[-][a0a486]" + (data.m_ReloadBulletTime / 1000f).ToString("F2") + "s[-]";
			this.m_Info_ZhuanWanSuDu = "[bbd048]" + Str.L("转弯速度:") + "[-][a0a486]" + (data.m_BodyRotateSpeed / 10000f).ToString("F2") + Str.L("度/s") + "[-]";
			this.m_Info_ChuanJiaZhi = "[bbd048]" + Str.L("穿甲值:") + "[-][a0a486]" + data.m_BulletDamageSpeed + "[-]";
			this.m_Info_PaoTaZhuansu = "[bbd048]" + Str.L("炮塔转动速度:") + "[-][a0a486]" + (data.m_TurretRotateSpeed / 10000f).ToString("F2") + Str.L("度/s") + "[-]";
			this.m_Info_TiaoDanLv = "[bbd048]" + Str.L("跳弹率:") + "[-][a0a486]" + (data.m_PreJumpRate / 100f).ToString("F2") + "%[-]";
			this.m_Info_DuanLieLv = "[bbd048]" + Str.L("履带断裂概率:") + "[-][a0a486]" + (data.m_WheelDamageRate / 100f).ToString("F2") + "%[-]";
			this.m_Info_HuoPaoJingDu = "[bbd048]" + Str.L("火炮精度:") + "[-][a0a486]" + (data.m_BulletAccuracy / 100f).ToString("F2") + "[-]";
			this.m_Info_ShouSunLv = "[bbd048]" + Str.L("火炮受损概率:") + "[-][a0a486]" + (data.m_BulletDamageRate / 100f).ToString("F2") + "%[-]";
			// Aim time is m_MoveRing/10000 times m_StandardRadius divided by m_RingGoBackSpeed;
			// for example 5000, 200 and 50 give 0.5*200/50 = "2.00s".
			this.m_Info_MiaoZhunShiJian = "[bbd048]" + Str.L("瞄准时间:") + "[-][a0a486]" + (data.m_MoveRing / 10000f * data.m_StandardRadius / data.m_RingGoBackSpeed).ToString("F2") + "s[-]";
			this.m_Info_QiHuoGaiLv = "[bbd048]" + Str.L("起火概率:") + "[-][a0a486]" + (data.m_EnginDamageRate / 100f).ToString("F2") + "%[-]";
			// The combat power comes from DataTankInfo rather than from the record.
			this.m_Info_Fight = "[bbd048]" + Str.L("战斗力:") + "[-][a0a486]" + DataTankInfo.s_Info.GetTankFightPower(data.m_TankId) + "[-]";
			// The attack type decides what the nine extra slots hold: type 0 fills six tech
			// bonuses and clears 7-9, types 1 and 2 replace the reload text with N/A and fill all
			// nine, type 3 puts the attack range first and clears 8-9, and any other type clears
			// all nine so ConfigInfo hides them.
			switch (data.m_AttackType)
			{
			case 0:
				// Tech bonuses are stored in hundredths of a percent; for example 1500 is shown as
				// "15%".
				this.m_Info_NewAtt1 = "[bbd048]" + Str.L("炮管科技加成:") + "[-][a0a486]" + (data.m_KeJi_PaoGuan / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt2 = "[bbd048]" + Str.L("炮塔科技加成:") + "[-][a0a486]" + (data.m_KeJi_PaoTa / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt3 = "[bbd048]" + Str.L("履带科技加成:") + "[-][a0a486]" + (data.m_KeJi_LvDai / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt4 = "[bbd048]" + Str.L("前甲科技加成:") + "[-][a0a486]" + (data.m_KeJi_HuJia_Qian / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt5 = "[bbd048]" + Str.L("侧甲科技加成:") + "[-][a0a486]" + (data.m_KeJi_HuJia_Ce / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt6 = "[bbd048]" + Str.L("后甲科技加成:") + "[-][a0a486]" + (data.m_KeJi_HuJia_Hou / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt7 = string.Empty;
				this.m_Info_NewAtt8 = string.Empty;
				this.m_Info_NewAtt9 = string.Empty;
				break;
			case 1:
				this.m_Info_ZhuangTianShiJian = "[bbd048]" + Str.L("装填时间:") + "[-][a0a486]N/A[-]";
				this.m_Info_NewAtt1 = "[bbd048]" + Str.L("弹夹容量:") + "[-][a0a486]" + data.m_TankSimpleCount + "[-]";
				this.m_Info_NewAtt2 = "[bbd048]" + Str.L("弹夹攻击间隔:") + "[-][a0a486]" + (data.m_ReloadBulletTime / 1000f).ToString("F2") + "s[-]";
				this.m_Info_NewAtt3 = "[bbd048]" + Str.L("弹夹装填时间:") + "[-][a0a486]" + (data.m_TankSimpleSingleCD / 1000f).ToString("F1") + "s[-]";
				this.m_Info_NewAtt4 = "[bbd048]" + Str.L("炮管科技加成:") + "[-][a0a486]" + (data.m_KeJi_PaoGuan / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt5 = "[bbd048]" + Str.L("炮塔科技加成:") + "[-][a0a486]" + (data.m_KeJi_PaoTa / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt6 = "[bbd048]" + Str.L("履带科技加成:") + "[-][a0a486]" + (data.m_KeJi_LvDai / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt7 = "[bbd048]" + Str.L("前甲科技加成:") + "[-][a0a486]" + (data.m_KeJi_HuJia_Qian / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt8 = "[bbd048]" + Str.L("侧甲科技加成:") + "[-][a0a486]" + (data.m_KeJi_HuJia_Ce / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt9 = "[bbd048]" + Str.L("后甲科技加成:") + "[-][a0a486]" + (data.m_KeJi_HuJia_Hou / 100f).ToString("F0") + "%[-]";
				break;
			case 2:
				this.m_Info_ZhuangTianShiJian = "[bbd048]" + Str.L("装填时间:") + "[-][a0a486]N/A[-]";
				this.m_Info_NewAtt1 = "[bbd048]" + Str.L("能量上限:") + "[-][a0a486]" + data.m_TankSimpleCount + "[-]";
				this.m_Info_NewAtt2 = "[bbd048]" + Str.L("灼烧间隔:") + "[-][a0a486]" + (data.m_ReloadBulletTime / 1000f).ToString("F2") + "s[-]";
				this.m_Info_NewAtt3 = "[bbd048]" + Str.L("能量回复时间:") + "[-][a0a486]" + (data.m_TankSingleCD / 1000f).ToString("F1") + "s[-]";
				this.m_Info_NewAtt4 = "[bbd048]" + Str.L("炮管科技加成:") + "[-][a0a486]" + (data.m_KeJi_PaoGuan / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt5 = "[bbd048]" + Str.L("炮塔科技加成:") + "[-][a0a486]" + (data.m_KeJi_PaoTa / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt6 = "[bbd048]" + Str.L("履带科技加成:") + "[-][a0a486]" + (data.m_KeJi_LvDai / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt7 = "[bbd048]" + Str.L("前甲科技加成:") + "[-][a0a486]" + (data.m_KeJi_HuJia_Qian / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt8 = "[bbd048]" + Str.L("侧甲科技加成:") + "[-][a0a486]" + (data.m_KeJi_HuJia_Ce / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt9 = "[bbd048]" + Str.L("后甲科技加成:") + "[-][a0a486]" + (data.m_KeJi_HuJia_Hou / 100f).ToString("F0") + "%[-]";
				break;
			case 3:
				// The attack range is shown divided by 10, for example 150 shows as 15.
				this.m_Info_NewAtt1 = "[bbd048]" + Str.L("伤害范围:") + "[-][a0a486]" + data.m_AttackRange / 10 + "[-]";
				this.m_Info_NewAtt2 = "[bbd048]" + Str.L("炮管科技加成:") + "[-][a0a486]" + (data.m_KeJi_PaoGuan / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt3 = "[bbd048]" + Str.L("炮塔科技加成:") + "[-][a0a486]" + (data.m_KeJi_PaoTa / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt4 = "[bbd048]" + Str.L("履带科技加成:") + "[-][a0a486]" + (data.m_KeJi_LvDai / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt5 = "[bbd048]" + Str.L("前甲科技加成:") + "[-][a0a486]" + (data.m_KeJi_HuJia_Qian / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt6 = "[bbd048]" + Str.L("侧甲科技加成:") + "[-][a0a486]" + (data.m_KeJi_HuJia_Ce / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt7 = "[bbd048]" + Str.L("后甲科技加成:") + "[-][a0a486]" + (data.m_KeJi_HuJia_Hou / 100f).ToString("F0") + "%[-]";
				this.m_Info_NewAtt8 = string.Empty;
				this.m_Info_NewAtt9 = string.Empty;
				break;
			default:
				this.m_Info_NewAtt1 = string.Empty;
				this.m_Info_NewAtt2 = string.Empty;
				this.m_Info_NewAtt3 = string.Empty;
				this.m_Info_NewAtt4 = string.Empty;
				this.m_Info_NewAtt5 = string.Empty;
				this.m_Info_NewAtt6 = string.Empty;
				this.m_Info_NewAtt7 = string.Empty;
				this.m_Info_NewAtt8 = string.Empty;
				this.m_Info_NewAtt9 = string.Empty;
				break;
			}
			// RefreshDevNeedExp must run before RefreshDevNeedGold and RefreshDevNeedGood, because
			// both place the gold label 35 units below the exp label's y as set here.
			this.RefreshDevNeedExp(data);
			this.RefreshDevNeedGold(data);
			this.RefreshDevType(data);
			// RefreshDevNeedPart sets isShowStrengthBtn, which is read further down in this
			// method.
			this.RefreshDevNeedPart(data);
			this.RefreshDevNeedGood(data);
			this.m_Info_MingCheng = data.m_TankName;
			if (this.m_StrengthButton)
			{
				// Hands the tank type to the strength button's click handler.
				OnClickTankInfoStrength component = this.m_StrengthButton.GetComponent<OnClickTankInfoStrength>();
				component.tankType = data.m_TankType;
			}
			// Status -1 hides the strength button, its tip and the develop button whatever the
			// requirements are.
			if (t_Data.status == -1)
			{
				if (this.m_StrengthButton && this.m_StrengthButton.activeSelf)
				{
					this.m_StrengthButton.SetActive(false);
				}
				this.mOpenStrenthTips.gameObject.SetActive(false);
				if (this.m_DevButton && this.m_DevButton.activeSelf)
				{
					this.m_DevButton.SetActive(false);
				}
			}
			else
			{
				// The strength button is shown only when the part-level requirement is unmet.
				if (this.isShowStrengthBtn)
				{
					if (this.m_StrengthButton && !this.m_StrengthButton.activeSelf)
					{
						this.m_StrengthButton.SetActive(true);
					}
					this.mOpenStrenthTips.text = Str.L("提升坦克各项属性");
					this.mOpenStrenthTips.gameObject.SetActive(true);
				}
				else
				{
					if (this.m_StrengthButton && this.m_StrengthButton.activeSelf)
					{
						this.m_StrengthButton.SetActive(false);
					}
					this.mOpenStrenthTips.gameObject.SetActive(false);
				}
				if (this.m_DevButton)
				{
					UISprite component2 = this.m_DevButton.transform.FindChild("Background").GetComponent<UISprite>();
					UIImageButton component3 = this.m_DevButton.GetComponent<UIImageButton>();
					Transform transform = this.m_DevButton.transform.FindChild("tank_fx_anniu_03");
					ParticleSystem particleSystem = null;
					if (transform != null)
					{
						particleSystem = transform.gameObject.GetComponent<ParticleSystem>();
					}
					if (component2 && component3)
					{
						// Tanks bought with currency (isGold 1 or 2) get the purchase sprites and
						// the button's particle effect; other tanks get the research sprites with
						// the effect off.
						if (t_Data.isGold == 1 || t_Data.isGold == 2)
						{
							component2.spriteName = "goumai1";
							component3.normalSprite = "goumai1";
							component3.hoverSprite = "goumai2";
							component3.pressedSprite = "goumai2";
							component3.disabledSprite = "goumai1";
							if (particleSystem)
							{
								particleSystem.gameObject.SetActive(true);
							}
						}
						else
						{
							component2.spriteName = "yanfa1";
							component3.normalSprite = "yanfa1";
							component3.hoverSprite = "yanfa2";
							component3.pressedSprite = "yanfa2";
							component3.disabledSprite = "yanfa1";
							if (particleSystem)
							{
								particleSystem.gameObject.SetActive(false);
							}
						}
					}
					this.m_DevButton.SetActive(true);
				}
			}
			// Copies the strings built above onto labels; the special case below runs afterwards
			// and overwrites some of those labels.
			this.ConfigInfo();
			// For this one record, gold type 1, id 65 and status 1, every requirement hint is
			// hidden, the exp, gold and item labels are emptied, a fixed text is shown, a tag is
			// added to the name and only the activity button stays visible.
			if (data.m_IsGold == 1 && data.m_TankId == 65 && t_Data.status == 1)
			{
				this.mOpenVipTips.gameObject.SetActive(false);
				this.mOpenBuyUITrans.gameObject.SetActive(false);
				this.mOpenVipUITrans.gameObject.SetActive(false);
				this.mOpenBuyTips.gameObject.SetActive(false);
				this.m_Info_NeedExp_UILabel.text = string.Empty;
				this.m_Info_NeedGold_UILabel.text = string.Empty;
				this.m_Info_NeedGood_UILabel.text = string.Empty;
				string text = Str.L("[FF0000]说明:[-]/n[9C52BF]此坦克为首充活动专属赠送的稀有坦克，无法通过其他途径获得。活动详细内容请点击参加活动，了解详情。[-]");
				this.m_GoldTips.gameObject.SetActive(true);
				this.m_GoldTips.text = text;
				this.m_DevTitle.text = Str.L("获取条件");
				this.m_Info_MingCheng_UILabel.text = this.m_Info_MingCheng + "[9C52BF]" + Str.L("[稀]") + "[-]";
				this.m_GoActiveButton.SetActive(true);
				this.m_DevButton.SetActive(false);
				this.m_StrengthButton.SetActive(false);
				this.mOpenStrenthTips.gameObject.SetActive(false);
			}
			else
			{
				// Every other tank gets the normal requirement title with the gold tip hidden,
				// undoing the special case from a previously shown tank.
				this.m_GoActiveButton.SetActive(false);
				this.m_GoldTips.gameObject.SetActive(false);
				this.m_GoldTips.text = string.Empty;
				this.m_DevTitle.text = Str.L("研发条件");
			}
			// In joystick mode the panel's TankInfoDevUIPanel component must be present, and it is
			// refreshed after all labels are set.
			if (global::JoyStick.JSHub.sEnableJs)
			{
				global::JoyStick.Function.TankInfoDevUIPanel component4 = base.gameObject.GetComponent<global::JoyStick.Function.TankInfoDevUIPanel>();
				component4.setValue();
			}
		}

		/// <summary>
		/// Finds the panel roots by path on first use, RightBase before TankAtt because TankAtt is
		/// looked up under it, then copies each built string to its label. Labels left unassigned
		/// are skipped, but the fight label and the nine attribute labels are written without a
		/// check, so they must exist.
		/// </summary>
		private void ConfigInfo()
		{
			if (!this.m_RightBase)
			{
				this.m_RightBase = base.transform.FindChild("CenterAnchor").FindChild("Right").FindChild("RightBase").gameObject;
			}
			if (!this.m_LeftBase)
			{
				this.m_LeftBase = base.transform.FindChild("CenterAnchor").FindChild("Left").FindChild("LeftBase").gameObject;
			}
			if (!this.m_BottomBase)
			{
				this.m_BottomBase = base.transform.FindChild("CenterAnchor").FindChild("Bottom").FindChild("BottomBase").gameObject;
			}
			if (!this.TankAttObject)
			{
				this.TankAttObject = this.m_RightBase.transform.FindChild("TankAtt").gameObject;
			}
			if (this.m_Info_XieLiang_UILabel)
			{
				this.m_Info_XieLiang_UILabel.text = this.m_Info_XieLiang;
			}
			if (this.m_Info_Level_UILabel)
			{
				this.m_Info_Level_UILabel.text = this.m_Info_Level;
			}
			if (this.m_Info_GongJi_UILabel)
			{
				this.m_Info_GongJi_UILabel.text = this.m_Info_GongJi;
			}
			if (this.m_Info_GeDangZhi_UILabel)
			{
				this.m_Info_GeDangZhi_UILabel.text = this.m_Info_GeDangZhi;
			}
			if (this.m_Info_SuDu_UILabel)
			{
				this.m_Info_SuDu_UILabel.text = this.m_Info_SuDu;
			}
			if (this.m_Info_ZhuangTianShiJian_UILabel)
			{
				this.m_Info_ZhuangTianShiJian_UILabel.text = this.m_Info_ZhuangTianShiJian;
			}
			if (this.m_Info_HuoPaoJingDu_UILabel)
			{
				this.m_Info_HuoPaoJingDu_UILabel.text = this.m_Info_HuoPaoJingDu;
			}
			if (this.m_Info_ZhuangTianShiJian_UILabel)
			{
				this.m_Info_ZhuangTianShiJian_UILabel.text = this.m_Info_ZhuangTianShiJian;
			}
			if (this.m_Info_ZhuanWanSuDu_UILabel)
			{
				this.m_Info_ZhuanWanSuDu_UILabel.text = this.m_Info_ZhuanWanSuDu;
			}
			if (this.m_Info_ChuanJiaZhi_UILabel)
			{
				this.m_Info_ChuanJiaZhi_UILabel.text = this.m_Info_ChuanJiaZhi;
			}
			if (this.m_Info_PaoTaZhuansu_UILabel)
			{
				this.m_Info_PaoTaZhuansu_UILabel.text = this.m_Info_PaoTaZhuansu;
			}
			if (this.m_Info_TiaoDanLv_UILabel)
			{
				this.m_Info_TiaoDanLv_UILabel.text = this.m_Info_TiaoDanLv;
			}
			if (this.m_Info_DuanLieLv_UILabel)
			{
				this.m_Info_DuanLieLv_UILabel.text = this.m_Info_DuanLieLv;
			}
			if (this.m_Info_HuoPaoJingDu_UILabel)
			{
				this.m_Info_HuoPaoJingDu_UILabel.text = this.m_Info_HuoPaoJingDu;
			}
			if (this.m_Info_ShouSunLv_UILabel)
			{
				this.m_Info_ShouSunLv_UILabel.text = this.m_Info_ShouSunLv;
			}
			if (this.m_Info_MiaoZhunShiJian_UILabel)
			{
				this.m_Info_MiaoZhunShiJian_UILabel.text = this.m_Info_MiaoZhunShiJian;
			}
			if (this.m_Info_QiHuoGaiLv_UILabel)
			{
				this.m_Info_QiHuoGaiLv_UILabel.text = this.m_Info_QiHuoGaiLv;
			}
			if (this.m_Info_MingCheng_UILabel)
			{
				this.m_Info_MingCheng_UILabel.text = this.m_Info_MingCheng;
			}
			if (this.m_InfoType_UILabel)
			{
				this.m_InfoType_UILabel.text = this.m_InfoType;
			}
			if (this.m_Info_NeedPartLevel_UILabel)
			{
				this.m_Info_NeedPartLevel_UILabel.text = this.m_Info_NeedPartLevel;
			}
			if (this.m_Info_NeedExp_UILabel)
			{
				this.m_Info_NeedExp_UILabel.text = this.m_Info_NeedExp;
			}
			if (this.m_Info_NeedGold_UILabel)
			{
				this.m_Info_NeedGold_UILabel.text = this.m_Info_NeedGold;
			}
			if (this.m_Info_HouZhuangJiaLabel)
			{
				this.m_Info_HouZhuangJiaLabel.text = this.m_Info_HouZhuangJia;
			}
			if (this.m_Info_CeZhuangJiaLabel)
			{
				this.m_Info_CeZhuangJiaLabel.text = this.m_Info_CeZhuangJia;
			}
			if (this.m_Info_QianZhuangJiaLabel)
			{
				this.m_Info_QianZhuangJiaLabel.text = this.m_Info_QianZhuangJia;
			}
			if (!this.m_INfoFight_Label)
			{
				this.m_INfoFight_Label = this.TankAttObject.transform.FindChild("Info_3Fight").GetComponent<UILabel>();
			}
			this.m_INfoFight_Label.text = this.m_Info_Fight;
			this.m_Info_NewAtt1_Label.text = this.m_Info_NewAtt1;
			// A slot whose string is null or empty has its label turned off, so the visible
			// attribute list shrinks to the attack type's entries.
			this.m_Info_NewAtt1_Label.gameObject.SetActive(!string.IsNullOrEmpty(this.m_Info_NewAtt1));
			this.m_Info_NewAtt2_Label.text = this.m_Info_NewAtt2;
			this.m_Info_NewAtt2_Label.gameObject.SetActive(!string.IsNullOrEmpty(this.m_Info_NewAtt2));
			this.m_Info_NewAtt3_Label.text = this.m_Info_NewAtt3;
			this.m_Info_NewAtt3_Label.gameObject.SetActive(!string.IsNullOrEmpty(this.m_Info_NewAtt3));
			this.m_Info_NewAtt4_Label.text = this.m_Info_NewAtt4;
			this.m_Info_NewAtt4_Label.gameObject.SetActive(!string.IsNullOrEmpty(this.m_Info_NewAtt4));
			this.m_Info_NewAtt5_Label.text = this.m_Info_NewAtt5;
			this.m_Info_NewAtt5_Label.gameObject.SetActive(!string.IsNullOrEmpty(this.m_Info_NewAtt5));
			this.m_Info_NewAtt6_Label.text = this.m_Info_NewAtt6;
			this.m_Info_NewAtt6_Label.gameObject.SetActive(!string.IsNullOrEmpty(this.m_Info_NewAtt6));
			this.m_Info_NewAtt7_Label.text = this.m_Info_NewAtt7;
			this.m_Info_NewAtt7_Label.gameObject.SetActive(!string.IsNullOrEmpty(this.m_Info_NewAtt7));
			this.m_Info_NewAtt8_Label.text = this.m_Info_NewAtt8;
			this.m_Info_NewAtt8_Label.gameObject.SetActive(!string.IsNullOrEmpty(this.m_Info_NewAtt8));
			this.m_Info_NewAtt9_Label.text = this.m_Info_NewAtt9;
			this.m_Info_NewAtt9_Label.gameObject.SetActive(!string.IsNullOrEmpty(this.m_Info_NewAtt9));
		}

		/// <summary>
		/// Checks that every part of the tank's class has reached m_DevTankLevel. Tank types 0, 1
		/// and 2 map to part indices 0-5, 6-11 and 12-17 in TankNetDataHolder.sParts. Example: type
		/// 1 with level 4 scans sParts[6..11]; if sParts[8].level1 is 3 the text uses the unmet
		/// color and isShowStrengthBtn becomes true.
		/// </summary>
		private void RefreshDevNeedPart(DataResearchData t_Data)
		{
			int num = 0;
			int num2 = 0;
			string text = string.Empty;
			switch (t_Data.m_TankType)
			{
			case 0:
				text = Str.L("轻坦");
				break;
			case 1:
				text = Str.L("中坦");
				break;
			case 2:
				text = Str.L("重坦");
				break;
			}
			// For a tank type outside 0-2 both bounds stay 0, so only sParts[0] is checked and the
			// class text is empty.
			switch (t_Data.m_TankType)
			{
			case 0:
				num = 0;
				num2 = 5;
				break;
			case 1:
				num = 6;
				num2 = 11;
				break;
			case 2:
				num = 12;
				num2 = 17;
				break;
			}
			this.isShowStrengthBtn = false;
			// Tanks with gold type 1 or 2 have no part requirement, so the string is empty and the
			// strength button stays hidden.
			if (t_Data.m_IsGold == 1)
			{
				this.m_Info_NeedPartLevel = string.Empty;
			}
			else if (t_Data.m_IsGold == 2)
			{
				this.m_Info_NeedPartLevel = string.Empty;
			}
			else
			{
				bool flag = true;
				for (int i = num; i <= num2; i++)
				{
					if ((long)TankNetDataHolder.sParts[i].level1 < t_Data.m_DevTankLevel)
					{
						flag = false;
						break;
					}
				}
				// The localized template's "X" is replaced by the class text before the required
				// level is appended.
				string text2 = Str.L("所有X部件科技等级");
				text2 = text2.Replace("X", text);
				if (flag)
				{
					this.m_Info_NeedPartLevel = "[8fb372]" + text2 + ":" + t_Data.m_DevTankLevel;
				}
				else
				{
					this.m_Info_NeedPartLevel = "[FF2929]" + text2 + ":" + t_Data.m_DevTankLevel;
					this.isShowStrengthBtn = true;
				}
			}
		}

		/// <summary>
		/// Builds the experience-side requirement and positions its label. Gold types 1 and 2
		/// compare m_TankJunXianLevel with TankNetDataHolder.GetMaxTankLevel() and show
		/// "max/required", for example 7/5 in the met color. Regular tanks compare the player's
		/// ResExp with m_DevTankConExp, for example 800/1200 in the unmet color, which also shows
		/// the VIP shortcut and its tip.
		/// </summary>
		private void RefreshDevNeedExp(DataResearchData t_Data)
		{
			if (t_Data.m_IsGold == 1 || t_Data.m_IsGold == 2)
			{
				this.mOpenVipUITrans.gameObject.SetActive(false);
				this.mOpenVipTips.gameObject.SetActive(false);
				// With an item requirement the exp label sits at y -150 to leave room for the item
				// line; without one it sits at -170 and the item label is cleared.
				if (t_Data.mDevelopGoodNum > 0L)
				{
					this.m_Info_NeedExp_UILabel.transform.localPosition = new Vector3(this.m_Info_NeedExp_UILabel.transform.localPosition.x, -150f, this.m_Info_NeedExp_UILabel.transform.localPosition.z);
				}
				else
				{
					this.m_Info_NeedGood_UILabel.text = string.Empty;
					this.m_Info_NeedExp_UILabel.transform.localPosition = new Vector3(this.m_Info_NeedExp_UILabel.transform.localPosition.x, -170f, this.m_Info_NeedExp_UILabel.transform.localPosition.z);
				}
				int maxTankLevel = TankNetDataHolder.GetMaxTankLevel();
				string text = Str.L("需求研发等级");
				// A required level equal to the player's max level counts as met.
				if ((long)t_Data.m_TankJunXianLevel <= (long)maxTankLevel)
				{
					this.m_Info_NeedExp = string.Concat(new object[]
					{
						"[8fb372]",
						text,
						":",
						maxTankLevel,
						"/",
						t_Data.m_TankJunXianLevel
					});
				}
				else
				{
					this.m_Info_NeedExp = string.Concat(new object[]
					{
						"[FF2929]",
						text,
						":",
						maxTankLevel,
						"/",
						t_Data.m_TankJunXianLevel
					});
				}
			}
			else
			{
				this.m_Info_NeedExp_UILabel.transform.localPosition = new Vector3(this.m_Info_NeedExp_UILabel.transform.localPosition.x, -185f, this.m_Info_NeedExp_UILabel.transform.localPosition.z);
				string text2 = Str.L("需求经验");
				if (t_Data.m_DevTankConExp <= (long)TankNetDataHolder.sPlayer.ResExp)
				{
					this.m_Info_NeedExp = string.Concat(new object[]
					{
						"[8fb372]",
						text2,
						":",
						TankNetDataHolder.sPlayer.ResExp,
						"/",
						t_Data.m_DevTankConExp
					});
					this.mOpenVipUITrans.gameObject.SetActive(false);
					this.mOpenVipTips.gameObject.SetActive(false);
				}
				else
				{
					// The tip is aligned to the exp label's y, which must already be set to -185
					// above.
					this.mOpenVipUITrans.localPosition = new Vector3(this.mOpenVipUITrans.localPosition.x, -178f, this.mOpenVipUITrans.localPosition.z);
					this.mOpenVipTips.transform.localPosition = new Vector3(this.mOpenVipTips.transform.localPosition.x, this.m_Info_NeedExp_UILabel.transform.localPosition.y, this.mOpenVipTips.transform.localPosition.z);
					this.m_Info_NeedExp = string.Concat(new object[]
					{
						"[FF2929]",
						text2,
						":",
						TankNetDataHolder.sPlayer.ResExp,
						"/",
						t_Data.m_DevTankConExp
					});
					this.mOpenVipUITrans.gameObject.SetActive(true);
					this.mOpenVipTips.text = Str.L("大幅提升经验获取");
					this.mOpenVipTips.gameObject.SetActive(true);
				}
			}
		}

		/// <summary>
		/// Builds the currency requirement as "owned/price" in the met or unmet color. Gold type 1
		/// uses TankNetDataHolder.sGold, gold type 2 uses the player's Meritorious, and regular
		/// tanks use the player's Silver against m_DevTankConSilver. The gold label is always
		/// placed 35 units below the exp label, so RefreshDevNeedExp must run first.
		/// </summary>
		private void RefreshDevNeedGold(DataResearchData t_Data)
		{
			string text = string.Empty;
			uint num = 0u;
			uint num2 = 0u;
			this.m_Info_NeedGold_UILabel.transform.localPosition = new Vector3(this.m_Info_NeedGold_UILabel.transform.localPosition.x, this.m_Info_NeedExp_UILabel.transform.localPosition.y - 35f, this.m_Info_NeedGold_UILabel.transform.localPosition.z);
			if (t_Data.m_IsGold == 1)
			{
				this.mOpenZBUITrans.gameObject.SetActive(false);
				text = Str.L("需求钻石") + ":";
				num = TankNetDataHolder.sGold;
				// The price comes from the first sGoldTanks entry whose stdTankID matches; with no
				// match it stays 0, and 0 <= owned, so the requirement shows as met.
				for (int i = 0; i < TankNetDataHolder.sGoldTanks.Count; i++)
				{
					if ((long)TankNetDataHolder.sGoldTanks[i].stdTankID == (long)t_Data.m_TankId)
					{
						num2 = TankNetDataHolder.sGoldTanks[i].Price;
						break;
					}
				}
				if (num2 <= num)
				{
					this.mOpenBuyUITrans.gameObject.SetActive(false);
					this.mOpenBuyTips.gameObject.SetActive(false);
					this.m_Info_NeedGold = "[8fb372]" + text + num + "/" + num2;
				}
				else
				{
					// The buy shortcut sits at y -180 when an item line is present and at -200
					// without one, in which case the item label is also cleared.
					if (t_Data.mDevelopGoodNum > 0L)
					{
						this.mOpenBuyUITrans.localPosition = new Vector3(this.mOpenBuyUITrans.localPosition.x, -180f, this.mOpenBuyUITrans.localPosition.z);
					}
					else
					{
						this.m_Info_NeedGood_UILabel.text = string.Empty;
						this.mOpenBuyUITrans.localPosition = new Vector3(this.mOpenBuyUITrans.localPosition.x, -200f, this.mOpenBuyUITrans.localPosition.z);
					}
					this.m_Info_NeedGold = "[FF2929]" + text + num + "/" + num2;
					this.mOpenBuyUITrans.gameObject.SetActive(true);
					this.mOpenBuyTips.transform.localPosition = new Vector3(this.mOpenBuyTips.transform.localPosition.x, this.m_Info_NeedGold_UILabel.transform.localPosition.y, this.mOpenBuyTips.transform.localPosition.z);
					this.mOpenBuyTips.text = Str.L("钻石快速获得金币");
					this.mOpenBuyTips.gameObject.SetActive(true);
				}
				this.mGuideNeedGold = num;
				this.mGuideMaxGold = num2;
			}
			else if (t_Data.m_IsGold == 2)
			{
				this.mOpenBuyUITrans.gameObject.SetActive(false);
				this.mOpenBuyTips.gameObject.SetActive(false);
				text = Str.L("需求合金") + ":";
				num = TankNetDataHolder.sPlayer.Meritorious;
				for (int j = 0; j < TankNetDataHolder.sGoldTanks.Count; j++)
				{
					if ((long)TankNetDataHolder.sGoldTanks[j].stdTankID == (long)t_Data.m_TankId)
					{
						num2 = TankNetDataHolder.sGoldTanks[j].Price;
						break;
					}
				}
				if (num2 <= num)
				{
					this.m_Info_NeedGold = "[8fb372]" + text + num + "/" + num2;
					this.mOpenZBUITrans.gameObject.SetActive(false);
				}
				else
				{
					this.m_Info_NeedGold = "[FF2929]" + text + num + "/" + num2;
					this.mOpenZBUITrans.gameObject.SetActive(true);
				}
				this.mGuideNeedGold = num;
				this.mGuideMaxGold = num2;
			}
			else
			{
				this.mOpenZBUITrans.gameObject.SetActive(false);
				text = Str.L("需求金币") + ":";
				num = TankNetDataHolder.sPlayer.Silver;
				// Convert.ToUInt32 throws OverflowException for a negative or too large silver
				// cost.
				num2 = Convert.ToUInt32(t_Data.m_DevTankConSilver);
				if (num2 <= num)
				{
					this.mOpenBuyUITrans.gameObject.SetActive(false);
					this.mOpenBuyTips.gameObject.SetActive(false);
					this.m_Info_NeedGold = "[8fb372]" + text + num + "/" + num2;
				}
				else
				{
					// Example: 5000 silver owned against 8000 needed gives the unmet text
					// 5000/8000 and shows the buy shortcut at y -215.
					this.mOpenBuyUITrans.localPosition = new Vector3(this.mOpenBuyUITrans.localPosition.x, -215f, this.mOpenBuyUITrans.localPosition.z);
					this.mOpenBuyUITrans.gameObject.SetActive(true);
					this.mOpenBuyTips.transform.localPosition = new Vector3(this.mOpenBuyTips.transform.localPosition.x, this.m_Info_NeedGold_UILabel.transform.localPosition.y, this.mOpenBuyTips.transform.localPosition.z);
					this.mOpenBuyTips.text = Str.L("钻石快速获得金币");
					this.mOpenBuyTips.gameObject.SetActive(true);
					this.m_Info_NeedGold = "[FF2929]" + text + num + "/" + num2;
				}
				this.mGuideNeedGold = num;
				this.mGuideMaxGold = num2;
			}
		}

		/// <summary>
		/// Builds the item requirement line for gold types 1 and 2 only. The gold label is placed
		/// 35 below the exp label and the item label 35 below that. The item's name is element 1 of
		/// the string array that DataManager.s_ItemData holds for the item id. The owned count is
		/// taken from the first matching entry in sItems, or 0 if none matches. Example: 5 owned
		/// against 3 needed gives "5/3" in the met color.
		/// </summary>
		private void RefreshDevNeedGood(DataResearchData t_Data)
		{
			if (t_Data.m_IsGold != 0)
			{
				this.m_Info_NeedGold_UILabel.transform.localPosition = new Vector3(this.m_Info_NeedGold_UILabel.transform.localPosition.x, this.m_Info_NeedExp_UILabel.transform.localPosition.y - 35f, this.m_Info_NeedGold_UILabel.transform.localPosition.z);
				this.m_Info_NeedGood_UILabel.transform.localPosition = new Vector3(this.m_Info_NeedGood_UILabel.transform.localPosition.x, this.m_Info_NeedGold_UILabel.transform.localPosition.y - 35f, this.m_Info_NeedGood_UILabel.transform.localPosition.z);
				if (t_Data.mDevelopGoodNum > 0L)
				{
					string text = string.Empty;
					uint num = 0u;
					string[] array = (string[])DataManager.s_ItemData[Convert.ToString(t_Data.mDevelopGoodID) + string.Empty];
					if (array != null && array.Length > 0)
					{
						text = array[1];
					}
					for (int i = 0; i < TankNetDataHolder.sItems.Count; i++)
					{
						if (Convert.ToInt32(TankNetDataHolder.sItems[i].StdItemId) == t_Data.mDevelopGoodID)
						{
							num = TankNetDataHolder.sItems[i].Count;
							break;
						}
					}
					// Owning exactly the required count counts as met.
					if ((long)num >= t_Data.mDevelopGoodNum)
					{
						this.m_Info_NeedGood_UILabel.text = string.Concat(new object[]
						{
							"[8fb372]",
							Str.L("需求"),
							text,
							num,
							"/",
							t_Data.mDevelopGoodNum
						});
					}
					else
					{
						this.m_Info_NeedGood_UILabel.text = string.Concat(new object[]
						{
							"[FF2929]",
							Str.L("需求"),
							text,
							num,
							"/",
							t_Data.mDevelopGoodNum
						});
					}
				}
				else
				{
					this.m_Info_NeedGood_UILabel.text = string.Empty;
				}
			}
			else
			{
				// Regular tanks (gold type 0) never show an item line.
				this.m_Info_NeedGood_UILabel.text = string.Empty;
			}
		}

		/// <summary>
		/// Any nonzero sell type shows the price block; types 1 and 2 pick the currency sprite, and
		/// other nonzero types keep the sprite the block last had.
		/// </summary>
		private void SetIsCanSell(DataResearchData data)
		{
			if (data.m_TankSellType != 0)
			{
				if (data.m_TankSellType == 1)
				{
					this.m_TankSellTpSprite.spriteName = "Money";
				}
				else if (data.m_TankSellType == 2)
				{
					this.m_TankSellTpSprite.spriteName = "Gold 1";
				}
				this.m_TankSellPrice.text = "[00FF2C]" + Str.L("可出售") + "[-]\n[8fb372]" + data.m_TankSellPrice + "[-]";
				this.m_TankSellOb.gameObject.SetActive(true);
			}
			else
			{
				this.m_TankSellOb.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Composes a localized prefix, ":" and "country-class"; a country or class value outside
		/// 0-2 leaves that part empty but keeps the dash.
		/// </summary>
		private void RefreshDevType(DataResearchData t_Data)
		{
			string text = string.Empty;
			string text2 = string.Empty;
			switch (t_Data.m_TankContry)
			{
			case 0:
				text = Str.L("M系");
				break;
			case 1:
				text = Str.L("D系");
				break;
			case 2:
				text = Str.L("S系");
				break;
			}
			switch (t_Data.m_TankType)
			{
			case 0:
				text2 = Str.L("轻坦");
				break;
			case 1:
				text2 = Str.L("中坦");
				break;
			case 2:
				text2 = Str.L("重坦");
				break;
			}
			this.m_InfoType = Str.L("系别") + ":" + text + "-" + text2;
		}

		/// <summary>
		/// Does nothing when the effect is unassigned or already inactive.
		/// </summary>
		public void StopAddTankEffect()
		{
			if (this.m_AddTankSystem && this.m_AddTankSystem.gameObject.activeSelf)
			{
				this.m_AddTankSystem.Stop();
				this.m_AddTankSystem.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Restarts from time 0 and plays the system with its children; m_AddTankSystem must be
		/// assigned.
		/// </summary>
		public void StartAddTankEffect()
		{
			this.m_AddTankSystem.gameObject.SetActive(true);
			this.m_AddTankSystem.time = 0f;
			this.m_AddTankSystem.Play(true);
		}

		/// <summary>
		/// Also clears the pending flag, so a stopped JunXian effect is not restarted by
		/// IsAddTankEffectStop.
		/// </summary>
		public void StopJunXianEffect()
		{
			if (this.m_JunXianSystem && this.m_JunXianSystem.gameObject.activeSelf)
			{
				this.m_JunXianSystem.Stop();
				this.m_JunXianSystem.gameObject.SetActive(false);
				this.isNotShowJunXianEffect = false;
			}
		}

		public void StartJunXianEffect()
		{
			this.m_JunXianSystem.gameObject.SetActive(true);
			this.m_JunXianSystem.time = 0f;
			this.m_JunXianSystem.Play(true);
		}

		/// <summary>
		/// Effects are stopped on every disable, so neither is still playing when the panel is
		/// shown again.
		/// </summary>
		private void OnDisable()
		{
			this.StopAddTankEffect();
			this.StopJunXianEffect();
		}

		/// <summary>
		/// Places the tank at the position after the last selected tank's Position, for example
		/// after position 3 it goes to 4, but only while the warehouse count exceeds the number of
		/// selected tanks and at least one tank is selected. With no free position, the research
		/// panel's put-tips flag is set instead.
		/// </summary>
		private void IsNotSendPutTankPort(string id)
		{
			if (TankNetDataHolder.CangkuCount - TankNetDataHolder.sSelTanks.Count > 0)
			{
				if (TankNetDataHolder.sSelTanks != null && TankNetDataHolder.sSelTanks.Count >= 1)
				{
					uint num = TankNetDataHolder.sSelTanks[TankNetDataHolder.sSelTanks.Count - 1].Position + 1u;
					DepotMessage.OnResearchSeleteTank(num, id);
				}
			}
			else
			{
				ResearchUI.sResearchUI.isShowPutTips = true;
			}
		}
	}
}
