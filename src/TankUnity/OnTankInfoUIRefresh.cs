#region 模块信息
/************************************************************************************
 * 模块描述：  坦克研发界面右侧坦克信息
 * 创建时间：  15:54 2014/8/14
 * 模块版本：  V1.0
 * ***********************************************************************************/
#endregion

using UnityEngine;
using System.Collections;
using PROTO_TANK;

namespace TankUnity
{
    /// <summary>
    /// Right-hand tank panel of the research screen. As a GameManager UI observer, UpdateUI turns
    /// ROOMDATA messages into work here: showing the tank model, filling the stat labels,
    /// rebuilding the garage slot row and playing effects. For UPDATE_RESEARCH_TANK the order is
    /// setValue, then InitCangku, then SetIsNotPutPos. The slot messages act on the item remembered
    /// in m_CkItem.
    /// </summary>
    public class OnTankInfoUIRefresh : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Sprite names that TankTypeBGSet assigns for tank types 0, 1 and 2.
        /// </summary>
        private const string cLight     = "light";
        private const string cMiddle    = "middle";
        private const string cWeight    = "weight";

        /// <summary>
        /// Numeric id of the shown tank, copied from its data in setValue. InitCangku compares slot
        /// tanks against it, and RESEARCH_SELECT_TANK sends nothing for a slot that already holds
        /// this tank.
        /// </summary>
        private int m_TankId;
        /// <summary>
        /// Instance id string (m_InsTankId) of the shown tank. It is sent with slot selection
        /// requests and compared against the STRENGTH_UI_IMPROVE_FINISH payload.
        /// </summary>
        private string m_StdId;

        /// <summary>
        /// Name and country/type text. setInfoValue builds these and ConfigInfo pushes them to
        /// their labels.
        /// </summary>
        private string m_Info_MingCheng = "";
        private string m_IsNotPutPos    = "";
        private string m_InfoType       = "";


        public GameObject CangKuBaseObject;


        public UILabel m_Info_MingCheng_UILabel;
        public UILabel m_IsNotPutPos_UILabel;
        public UILabel m_InfoType_UILabel;

        public GameObject showTankObject;
        public GameObject m_TankInfoUI;
        public GameObject m_TankDevelopUI;
        public GameObject m_ResearchUI;
        public GameObject m_TankStrengthUI;
        public GameObject m_TextureObject;

        // 属性值
        private string m_Info_XieLiang      = "";
        /// <summary>
        /// Each of these holds a finished NGUI markup line: the caption in one color tag, [-] to
        /// close it, then the value in a second color tag, closed again. setInfoValue builds them
        /// and ConfigInfo copies them into the matching UILabel.
        /// </summary>
        private string m_Info_Level         = "";
        private string m_Info_GongJi        = "";
        private string m_Info_HuJiaZhi      = "";
        private string m_Info_GeDangZhi     = "";
        private string m_Info_SuDu          = "";
        private string m_Info_ZhuangTianShiJian = "";
        private string m_Info_ZhuanWanSuDu  = "";
        private string m_Info_ChuanJiaZhi   = "";
        private string m_Info_PaoTaZhuansu  = "";
        private string m_Info_TiaoDanLv     = "";
        private string m_Info_DuanLieLv     = "";
        private string m_Info_HuoPaoJingDu  = "";
        private string m_Info_ShouSunLv     = "";
        private string m_Info_MiaoZhunShiJian = "";
        private string m_Info_QiHuoGaiLv    = "";
        private string m_Info_HouZhuangJia  = "";
        private string m_Info_CeZhuangJia   = "";
        private string m_Info_QianZhuangJia = "";
		private string m_Info_NeedPartLevel = "";
		private string m_Info_NeedExp       = "";
		private string m_Info_NeedGold      = "";
        // 新属性
        private string m_Info_NewAtt1       = "";
        /// <summary>
        /// Up to nine extra rows whose content depends on the attack type. An empty string makes
        /// ConfigInfo hide that row's label.
        /// </summary>
        private string m_Info_NewAtt2       = "";
        private string m_Info_NewAtt3       = "";
        private string m_Info_NewAtt4       = "";
        private string m_Info_NewAtt5       = "";
        private string m_Info_NewAtt6       = "";
        private string m_Info_NewAtt7       = "";
        private string m_Info_NewAtt8       = "";
        private string m_Info_NewAtt9       = "";

        /// <summary>
        /// Fight power line, shown through m_INfoFight_Label.
        /// </summary>
        private string m_Info_Fight         = "";

        public UILabel m_Info_XieLiang_UILabel;         // 血量
        public UILabel m_Info_Level_UILabel;
        public UILabel m_Info_GongJi_UILabel;
        public UILabel m_Info_GeDangZhi_UILabel;
        public UILabel m_Info_SuDu_UILabel;
        public UILabel m_Info_ZhuangTianShiJian_UILabel;
        public UILabel m_Info_ZhuanWanSuDu_UILabel;
        public UILabel m_Info_HouZhuangJiaLabel;        // 后装甲
        public UILabel m_Info_CeZhuangJiaLabel;         // 侧装甲
        public UILabel m_Info_QianZhuangJiaLabel;       // 前装甲
        public UILabel m_Info_ChuanJiaZhi_UILabel;
        public UILabel m_Info_PaoTaZhuansu_UILabel;
        public UILabel m_Info_TiaoDanLv_UILabel;
        public UILabel m_Info_DuanLieLv_UILabel;
        public UILabel m_Info_HuoPaoJingDu_UILabel;
        public UILabel m_Info_ShouSunLv_UILabel;
        public UILabel m_Info_MiaoZhunShiJian_UILabel;
        public UILabel m_Info_QiHuoGaiLv_UILabel;
        // 升级能增加的数值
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
        /// Not set in the inspector. ConfigInfo finds it under TankAttObject the first time and
        /// caches it.
        /// </summary>
        UILabel         m_INfoFight_Label = null;

        /// <summary>
        /// Pool fetched in Awake and released by index in OnDestroy. Garage slot items are popped
        /// from it in InitCangKuItem.
        /// </summary>
        GameObjectPool  m_CangKuItemPool;

        public GameObject m_RightBase;
        public GameObject m_LeftBase;

        /// <summary>
        /// True when the shown tank sits in a garage slot. InitCangku recomputes it and
        /// SetIsNotPutPos turns it into the status label, so it must be current before that call.
        /// </summary>
        bool isPutPos = false;

        /// <summary>
        /// Last garage slot item clicked, stored by POP_CANG_KU_ITEM. UPDATE_CANGKU_TANK and
        /// RESEARCH_SELECT_TANK act on this item and do nothing until a slot has been clicked.
        /// </summary>
        private Transform m_CkItem;

        public ParticleSystem m_AddTankSystem;
        public ParticleSystem m_JunXianSystem;
        public GameObject   m_PutPosObject;
        /// <summary>
        /// Player level, copied when the add-tank effect finishes in IsAddTankEffectStop.
        /// </summary>
        private uint        cur_JunXianLevel;

        public GameObject   m_TankSellOb;
        public Transform    m_TankSellBtn;
        public UISprite m_TankSellTpSprite;
        public UILabel  m_TankSellPrice;

        public Transform m_EvolutionButton;
        /// <summary>
        /// Result of DataManager.ChecksTanksEvolutionCondition for the shown tank. setInfoValue
        /// recomputes it and ConfigInfo reads it to show or hide m_EvolutionButton.
        /// </summary>
        private bool m_EvolutionCondition = false;
        /// <summary>
        /// Public copies of the shown tank's numeric id and instance id, refreshed on every
        /// setInfoValue.
        /// </summary>
        public int mCurTankeEvolutionStdID;
		public string mCurTankeEvolutionID;

        private Transform mCheckButton;
        /// <summary>
        /// Data of the shown tank, set in setValue. The check button's click reads its model id, so
        /// that button relies on a tank having been shown first.
        /// </summary>
        private DataResearchData m_CurData;

        /// <summary>
        /// Both are found by hierarchy path the first time they are needed, then cached.
        /// </summary>
        private GameObject TankAttObject;
        private UIScrollBar mScrollBar;

		// Use this for initialization
		void Awake()
		{
			// While registered, this object receives GameManager messages in UpdateUI. OnDestroy
			// undoes the registration.
			GameManager.RegisterUIUpdateObserver(this);
			if (m_CangKuItemPool == null)
			{
				// Kept for the component's lifetime and released by pool index in OnDestroy.
				m_CangKuItemPool = PoolManager.Instance().GetPool(PoolIndex.CangKuItemPool);
			}
            if(null == mCheckButton)
			{
                // The check button must exist at this path below this object, because the listener
                // below is attached to whatever this lookup returns.
                mCheckButton = transform.FindChild("CenterAnchor/Left/LeftBase/CheckButton");
            }
            UIEventListener mUIEventListener = UIEventListener.Get(mCheckButton.gameObject);
            mUIEventListener.onClick = OnClickCheckButton;
        }

        /// <summary>
        /// Opens the research panel and hands it the model id and gold flag of m_CurData, the tank
        /// last shown by setValue.
        /// </summary>
        void OnClickCheckButton(GameObject g)
		{
            ResearchUI.sResearchUI.ShowUIPanel();
            ResearchUI.sResearchUI.SetCurTank(m_CurData.m_TankModelId, m_CurData.m_IsOuterGold);
        }

		void OnDestroy()
		{            
			// Undoes Awake's registration and drops the slot item pool along with this panel.
			GameManager.UnRegisterUIUpdateObserver(this);
			PoolManager.ReleaseSinglePool((int)PoolIndex.CangKuItemPool);
		}

        /// <summary>
        /// Scans the values of DataManager.s_TankList for the entry whose m_TankId equals t_Id. The
        /// keys are not used, and null is returned when nothing matches.
        /// </summary>
        DataResearchData GetTankData(int t_Id)
        {
            foreach(System.Collections.DictionaryEntry d in DataManager.s_TankList)
            {
                DataResearchData t_d = (DataResearchData)d.Value;
                if(t_Id == t_d.m_TankId)
                {
                    return t_d;
                }
            }
            return null;
        }

        /// <summary>
        /// Dispatches on Msg.mCmd. Each branch is checked in turn and is independent of the others,
        /// and every branch except the improve-finish one also requires Msg.mType to be ROOMDATA.
        /// Msg.mObj carries a different payload per command: a tank id, a slot Transform, a slot
        /// count, a protocol message or an id string.
        /// </summary>
        public void UpdateUI(MessageObject Msg)
        {
            // 刷新当前坦克对象
            if (Msg.mType == (int)GameManager.LogicType.ROOMDATA && Msg.mCmd == (int)MiniGamer_Msg.UPDATE_RESEARCH_TANK)
            {
                // 显示当前坦克 
                if (showTankObject)
                    showTankObject.SetActive(true);

                // 隐藏车位购买按钮 
                if (m_PutPosObject && m_PutPosObject.activeSelf)
                    m_PutPosObject.SetActive(false);

                // Msg.mObj is the numeric tank id and must be present in DataManager.s_TankList.
                // GetTankData returns null otherwise, and t_data is used on the next line.
                DataResearchData t_data = GetTankData((int)Msg.mObj);

                // Loads the model for this tank's model id into showTankObject. The hookup below
                // then displays that model's camera output in m_TextureObject.
                DataManager.SetResearchShowTank(m_TextureObject.transform, showTankObject, System.Convert.ToUInt32(t_data.m_TankModelId), t_data.m_IsOuterGold);

                UITexture m_UITexture = m_TextureObject.GetComponent<UITexture>();
                RenderTank m_RenderTank = showTankObject.transform.FindChild("Camera").GetComponent<RenderTank>();

                // Same texture hookup as Update. It is done here too so the UITexture points at
                // the new tank as soon as it changes, and Update keeps it current afterwards.
                m_UITexture.mainTexture = m_RenderTank.GetTexture();
                m_RenderTank.isShow = true;

                // 设置属性值 
                setValue((int)Msg.mObj);

                // 初始化车库
                InitCangku();

                // 设置是否放入车位
                SetIsNotPutPos();
            }


            // 点击车位
            if (Msg.mType == (int)GameManager.LogicType.ROOMDATA && Msg.mCmd == (int)MiniGamer_Msg.POP_CANG_KU_ITEM)
            {
                // Msg.mObj is the clicked slot item's Transform. It is kept in m_CkItem for the
                // later slot messages.
                m_CkItem = (Transform)Msg.mObj;
                if (m_CkItem)
                {
                    // tankId on a slot item is -1 for a buy-slot item, -2 for an empty slot (see
                    // AddCangKuItem), and otherwise a placed tank.
                    OnClickCangKuTankItem temp = m_CkItem.gameObject.GetComponent<OnClickCangKuTankItem>();
                    if (!temp)
                        return;

                    // 点击购买车位 
                    if (temp.tankId == -1)
                    {
                        // Only a -1 item starts a slot purchase. Every other id, -2 included,
                        // falls to the else branch and shows the put-in button.
                        DepotMessage.OnResearchBuyCangkuPos();
                    }
                    else
                    {
                        // 显示车位购买按钮
                        if (m_PutPosObject && !m_PutPosObject.activeSelf)
                            m_PutPosObject.SetActive(true);
                    }
                }
            }


            // After a slot purchase the new slot count arrives here. The clicked buy item in
            // m_CkItem is turned into an empty slot in place instead of rebuilding the whole row.
            if (Msg.mType == (int)GameManager.LogicType.ROOMDATA && Msg.mCmd == (int)MiniGamer_Msg.UPDATE_CANGKU_TANK)
            {
                // 车位数量 
                TankNetDataHolder.CangkuCount = System.Convert.ToInt32(Msg.mObj);

                // 显示购买车位Item 
                if (m_CkItem)
                {
                    GameObject go = m_CkItem.gameObject;

                    OnClickCangKuTankItem temp = go.GetComponent<OnClickCangKuTankItem>();
                    if (temp)
                    {
                        // -2 marks the item as an empty slot, so a later click shows the put-in
                        // button instead of buying again.
                        temp.tankId = -2;
                    }

                    // The slot prefab must contain these named children, since GetComponent is
                    // called directly on each lookup result.
                    UILabel itemName    = go.transform.FindChild("NameLabel").GetComponent<UILabel>();
                    UILabel level       = go.transform.FindChild("LevelLabel").GetComponent<UILabel>();
                    UISprite type       = go.transform.FindChild("TypeSprite").GetComponent<UISprite>();
                    UILabel tip         = go.transform.FindChild("TipLabel").GetComponent<UILabel>();

                    // 清除原来的信息 
                    if (itemName)
                    {
                        itemName.text = string.Empty;
                    }
                    if (level)
                    {
                        level.text = string.Empty;
                    }
                    if (type)
                    {
                        type.enabled = false;
                    }

                    if (tip)
                    {
                        string t_tip = Str.L("将当前坦克放入该车位/n空余车位:");
                        // Free slots are the slot count minus the placed tanks; for example, 4
                        // slots with 2 tanks shows 2.
                        tip.text = t_tip + (TankNetDataHolder.CangkuCount - TankNetDataHolder.sSelTanks.Count);
                    }

                    // The price widgets left from the buy state are hidden or cleared so the item
                    // reads as an empty slot.
                    UISprite goldSprite = go.transform.FindChild("GoldSprite").GetComponent<UISprite>();
                    UISprite moneyBG    = go.transform.FindChild("MoneyBG").GetComponent<UISprite>();
                    UILabel moneyLabel  = go.transform.FindChild("MoneyLabel").GetComponent<UILabel>();

                    if (goldSprite)
                        goldSprite.enabled = false;

                    if (moneyBG)
                        moneyBG.enabled = false;

                    if (moneyLabel)
                        moneyLabel.text = string.Empty;

                }
            }

            // 播放添加坦克的特效
            if (Msg.mType == (int)GameManager.LogicType.ROOMDATA && Msg.mCmd == (int)MiniGamer_Msg.STRENGTH_ADD_TANK_EFFECT)
            {
                // Starts the add-tank particles and sound. IsAddTankEffectStop hides them once
                // they finish.
                StartAddTankEffect();
            }

			// 研究页面选择坦克
			if (Msg.mType == (int)GameManager.LogicType.ROOMDATA && Msg.mCmd == (int)MiniGamer_Msg.RESEARCH_SELECT_TANK)
			{
				if (m_CkItem)
				{
                    // 隐藏车位购买按钮
                    if (m_PutPosObject && m_PutPosObject.activeSelf)
                        m_PutPosObject.SetActive(false);

                    // 如果点击的是车位上已有的坦克
                    OnClickCangKuTankItem temp = m_CkItem.GetComponent<OnClickCangKuTankItem>();
                    // Choosing the slot that already holds the shown tank sends nothing. Otherwise
                    // the slot's pos and the shown tank's instance id are sent.
                    if (temp && temp.tankId != m_TankId)
                    {
                        uint t_uPos = System.Convert.ToUInt32(temp.pos);

                        // 发消息选择上阵
                        DepotMessage.OnResearchSeleteTank(t_uPos, m_StdId);
                    }
				}
			}
            
            // 研究页面添加坦克
            if (Msg.mType == (int)GameManager.LogicType.ROOMDATA && Msg.mCmd == (int)MiniGamer_Msg.RESEARCH_ADD_TANK)
            {
                // The appended selection arrives in the server message. The local list is updated
                // first so that InitCangku rebuilds the row from it.
                TSM_TANK_SELECT_APPEND tank = (TSM_TANK_SELECT_APPEND)Msg.mObj;

                TankNetDataHolder.sSelTanks.Add(tank.tank1);

                InitCangku();

                // InitCangku resets isPutPos and sets it only when a slot tank matches m_TankId.
                // Here it is forced true after the add, before the status label is refreshed.
                isPutPos = true;
				SetIsNotPutPos();
            }

            // 研究页面移除坦克
            if (Msg.mType == (int)GameManager.LogicType.ROOMDATA && Msg.mCmd == (int)MiniGamer_Msg.RESEARCH_DEL_TANK)
            {
                // Removes the first entry with a matching Id and stops, so the index shift caused
                // by Remove does not matter. The slot row is not rebuilt in this branch.
                TSM_TANK_SELECT_REMOVE tank = (TSM_TANK_SELECT_REMOVE)Msg.mObj;
                for (int i = 0; i < TankNetDataHolder.sSelTanks.Count; i++)
                {
                    if (TankNetDataHolder.sSelTanks[i].Id == tank.Id)
                    {
						TankNetDataHolder.sSelTanks.Remove(TankNetDataHolder.sSelTanks[i]);
                        break;
                    }
                }
            }

			//设置为已经升级
			if (Msg.mCmd == (int)MiniGamer_Msg.STRENGTH_UI_IMPROVE_FINISH && transform.parent.gameObject.activeSelf)
			{
                // This branch does not check Msg.mType and runs only while this panel's parent is
                // active. The payload is compared as a string against m_StdId.
                string str = Msg.mObj.ToString();
                if (str.Equals(m_StdId))
                {
                    // When the improved tank is the one shown, the effect stops, this panel and
                    // the model are hidden, the research menu returns and its list is requested
                    // again with -1.
                    StopAddTankEffect();
                    // 隐藏当前页面 
                    if (m_TankInfoUI != null && m_TankInfoUI.activeSelf)
                        m_TankInfoUI.SetActive(false);

                    if (showTankObject && showTankObject.activeSelf)
                        showTankObject.SetActive(false);

                    // 显示研发主菜单 
                    if (m_ResearchUI != null && !m_ResearchUI.activeSelf)
                        m_ResearchUI.SetActive(true);

                    // 刷新坦克研发列表 
                    DepotMessage.OnResearchUIRefresh(-1);
                }
                else
                {
                    // A different tank finished improving, so only the slot row is rebuilt.
                    InitCangku();
                }
			}
        }

		// Use this for initialization
		void Start()
		{
			//initialization
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -50f);
		}

		// Update is called once per frame
		void Update()
		{
            // 刷新坦克显示 
            if(showTankObject && showTankObject.activeSelf)
            {
                // Every frame while the model is shown, the UITexture is pointed at the RenderTank
                // texture again and isShow is kept true.
                UITexture m_UITexture = m_TextureObject.GetComponent<UITexture>();
                RenderTank m_RenderTank = showTankObject.transform.FindChild("Camera").GetComponent<RenderTank>();

                m_UITexture.mainTexture = m_RenderTank.GetTexture();
                m_RenderTank.isShow = true;
            }

            // Polled every frame, since the end of the particle system is only detected by
            // checking isStopped.
            IsAddTankEffectStop();
		}

        // 加坦克的特效是否已经结束
        void IsAddTankEffectStop()
        {
            // Runs once per effect run. After the system reports stopped, its object is
            // deactivated, so the activeSelf test fails on later frames until StartAddTankEffect
            // runs again.
            if(m_AddTankSystem  && m_AddTankSystem.gameObject.activeSelf && m_AddTankSystem.isStopped)
            {
                m_AddTankSystem.Stop();
                m_AddTankSystem.gameObject.SetActive(false);

                // Keeps cur_JunXianLevel in step with the player level at the end of each add-tank
                // effect.
                if(cur_JunXianLevel != TankNetDataHolder.sPlayer.Level)
                {
                    cur_JunXianLevel = TankNetDataHolder.sPlayer.Level;
                }
            }
        }

		void setValue(int stdId)
		{
			// Looks the tank up by the string form of the same number, unlike GetTankData, which
			// matches the m_TankId field. When the entry is null, nothing here changes.
			DataResearchData t_data = (DataResearchData)DataManager.s_TankList[stdId+""];

			if (t_data != null)
			{
                // The identity fields are set before setInfoValue and SetIsCanSell run. InitCangku
                // later relies on m_TankId.
                m_CurData = t_data;

                m_StdId = t_data.m_InsTankId;
                m_TankId = t_data.m_TankId;

                setInfoValue(t_data);

                SetIsCanSell(t_data);
			}
		}

		void setInfoValue(DataResearchData data)
        {
			// Raw values use fixed scales. m_BodyMoveSpeed 12000 shows 12.00km/h,
			// m_ReloadBulletTime 2500 shows 2.50s, and the rotation speeds are divided by 10000
			// (250000 shows 25.00).
			m_Info_XieLiang     = "[bbd048]" + Str.L("生命值:")    + "[-][a0a486]" + data.m_HpMax                                      + "[-]";
			m_Info_Level        = "[bbd048]" + Str.L("等级:")      + "[-][a0a486]" + data.m_TankLevel                                  + "[-]";
			m_Info_GongJi       = "[bbd048]" + Str.L("攻击力:")    + "[-][a0a486]" + data.m_Attack                                     + "[-]";
			m_Info_HuJiaZhi     = "[bbd048]" + Str.L("护甲值:")    + "[-][a0a486]" + data.m_PreArmor                                   + "[-]";
			m_Info_HouZhuangJia = "[bbd048]" + Str.L("后装甲:")    + "[-][a0a486]" + data.m_BackArmor                                  + "[-]";
			m_Info_CeZhuangJia  = "[bbd048]" + Str.L("侧装甲:")    + "[-][a0a486]" + data.m_SideArmor                                  + "[-]";
			m_Info_QianZhuangJia= "[bbd048]" + Str.L("前装甲:")    + "[-][a0a486]" + data.m_PreArmor                                   + "[-]";
			m_Info_GeDangZhi    = "[bbd048]" + Str.L("格挡:")      + "[-][a0a486]" + data.m_PreParry                                   + "[-]";
			m_Info_SuDu         = "[bbd048]" + Str.L("移动速度:")  + "[-][a0a486]" + ((float)data.m_BodyMoveSpeed / 1000).ToString("F2") + "km/h[-]";
			m_Info_ZhuangTianShiJian= "[bbd048]" + Str.L("装填时间:")  + "[-][a0a486]" + ((float)data.m_ReloadBulletTime / 1000).ToString("F2") + "s[-]";
			m_Info_ZhuanWanSuDu = "[bbd048]" + Str.L("转弯速度:")  + "[-][a0a486]" + ((float)data.m_BodyRotateSpeed / 10000).ToString("F2") + Str.L("度/s") + "[-]";
			m_Info_ChuanJiaZhi  = "[bbd048]" + Str.L("穿甲值:")    + "[-][a0a486]" + data.m_BulletDamageSpeed                          + "[-]";
			m_Info_PaoTaZhuansu = "[bbd048]" + Str.L("炮塔转动速度:") + "[-][a0a486]" + ((float)data.m_TurretRotateSpeed / 10000).ToString("F2") + Str.L("度/s") + "[-]";
			// Rates are stored in hundredths of a percent; for example, m_PreJumpRate 1550 shows
			// 15.50%.
			m_Info_TiaoDanLv    = "[bbd048]" + Str.L("跳弹率:")    + "[-][a0a486]" + ((float)data.m_PreJumpRate / 100).ToString("F2")   + "%[-]";
			m_Info_DuanLieLv    = "[bbd048]" + Str.L("履带断裂概率:")+"[-][a0a486]" + ((float)data.m_WheelDamageRate / 100).ToString("F2")+"%[-]";
			m_Info_HuoPaoJingDu = "[bbd048]" + Str.L("火炮精度:")  + "[-][a0a486]" + ((float)data.m_BulletAccuracy  / 100).ToString("F2")+"[-]";
			m_Info_ShouSunLv    = "[bbd048]" + Str.L("火炮受损概率:")+"[-][a0a486]" + ((float)data.m_BulletDamageRate/100).ToString("F2")+"%[-]";
			// Aim time is m_MoveRing / 10000 × m_StandardRadius / m_RingGoBackSpeed. For example,
			// 5000, 40 and 10 give 0.5 × 40 / 10 = 2.00s. The float literal keeps the first
			// division from truncating.
			m_Info_MiaoZhunShiJian = "[bbd048]" + Str.L("瞄准时间:") + "[-][a0a486]" + (data.m_MoveRing / 10000f * data.m_StandardRadius / data.m_RingGoBackSpeed).ToString("F2")+"s[-]";
			m_Info_QiHuoGaiLv   = "[bbd048]" + Str.L("起火概率:")  + "[-][a0a486]" + ((float)data.m_EnginDamageRate/100).ToString("F2")  +"%[-]";
			// Fight power comes from DataTankInfo for the numeric tank id.
			m_Info_Fight        = "[bbd048]" + Str.L("战斗力:")    + "[-][a0a486]" + DataTankInfo.s_Info.GetTankFightPower(data.m_TankId) + "[-]";
            // m_AttackType decides which extra rows are filled. Types with fewer rows blank the
            // rest so ConfigInfo hides them, and default blanks all nine.
            switch (data.m_AttackType)
            {
                // AT_CANNON
                case 0:
					// Tech bonuses are stored in hundredths and shown with no decimals; for
					// example, 1200 shows 12%.
					m_Info_NewAtt1 = "[bbd048]" + Str.L("炮管科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_PaoGuan / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt2 = "[bbd048]" + Str.L("炮塔科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_PaoTa / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt3 = "[bbd048]" + Str.L("履带科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_LvDai / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt4 = "[bbd048]" + Str.L("前甲科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_HuJia_Qian / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt5 = "[bbd048]" + Str.L("侧甲科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_HuJia_Ce / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt6 = "[bbd048]" + Str.L("后甲科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_HuJia_Hou / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt7       = "";
					m_Info_NewAtt8       = "";
					m_Info_NewAtt9       = "";
                    break;
                // AT_MACHINE_GUN
                case 1:
					// For this type the reload row shows N/A, and m_ReloadBulletTime is shown as
					// the magazine attack interval in row 2 instead. All nine rows are used.
					m_Info_ZhuangTianShiJian= "[bbd048]" + Str.L("装填时间:")  + "[-][a0a486]" + "N/A"                                    + "[-]";
					m_Info_NewAtt1 = "[bbd048]" + Str.L("弹夹容量:") + "[-][a0a486]" + data.m_TankSimpleCount+ "[-]";
					m_Info_NewAtt2 = "[bbd048]" + Str.L("弹夹攻击间隔:") + "[-][a0a486]" + ((float)data.m_ReloadBulletTime / 1000).ToString("F2")+"s[-]";
					// Shown with one decimal; for example, 3500 shows 3.5s.
					m_Info_NewAtt3 = "[bbd048]" + Str.L("弹夹装填时间:") + "[-][a0a486]" + ((float)data.m_TankSimpleSingleCD / 1000).ToString("F1")+"s[-]";
					m_Info_NewAtt4 = "[bbd048]" + Str.L("炮管科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_PaoGuan / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt5 = "[bbd048]" + Str.L("炮塔科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_PaoTa / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt6 = "[bbd048]" + Str.L("履带科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_LvDai / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt7 = "[bbd048]" + Str.L("前甲科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_HuJia_Qian / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt8 = "[bbd048]" + Str.L("侧甲科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_HuJia_Ce / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt9 = "[bbd048]" + Str.L("后甲科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_HuJia_Hou / 100).ToString("F0")+"%[-]";
                    break;
                // AT_LASER
                case 2:
					// Same layout as the previous case with energy wording. Here the recovery time
					// reads m_TankSingleCD rather than m_TankSimpleSingleCD.
					m_Info_ZhuangTianShiJian= "[bbd048]" + Str.L("装填时间:")  + "[-][a0a486]" + "N/A"                                    + "[-]";
					m_Info_NewAtt1 = "[bbd048]" + Str.L("能量上限:") + "[-][a0a486]" + data.m_TankSimpleCount+ "[-]";
					m_Info_NewAtt2 = "[bbd048]" + Str.L("灼烧间隔:") + "[-][a0a486]" + ((float)data.m_ReloadBulletTime / 1000).ToString("F2")+"s[-]";
					m_Info_NewAtt3 = "[bbd048]" + Str.L("能量回复时间:") + "[-][a0a486]" + ((float)data.m_TankSingleCD / 1000).ToString("F1")+"s[-]";
					m_Info_NewAtt4 = "[bbd048]" + Str.L("炮管科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_PaoGuan / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt5 = "[bbd048]" + Str.L("炮塔科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_PaoTa / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt6 = "[bbd048]" + Str.L("履带科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_LvDai / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt7 = "[bbd048]" + Str.L("前甲科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_HuJia_Qian / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt8 = "[bbd048]" + Str.L("侧甲科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_HuJia_Ce / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt9 = "[bbd048]" + Str.L("后甲科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_HuJia_Hou / 100).ToString("F0")+"%[-]";
                    break;
                // AT_WEAK
                case 3:
					// m_AttackRange divided by 10, with no format string. The next six rows are
					// tech bonuses, which leaves rows 8 and 9 empty.
					m_Info_NewAtt1 = "[bbd048]" + Str.L("伤害范围:") + "[-][a0a486]" + data.m_AttackRange/10+ "[-]";
					m_Info_NewAtt2 = "[bbd048]" + Str.L("炮管科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_PaoGuan / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt3 = "[bbd048]" + Str.L("炮塔科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_PaoTa / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt4 = "[bbd048]" + Str.L("履带科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_LvDai / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt5 = "[bbd048]" + Str.L("前甲科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_HuJia_Qian / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt6 = "[bbd048]" + Str.L("侧甲科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_HuJia_Ce / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt7 = "[bbd048]" + Str.L("后甲科技加成:") + "[-][a0a486]" + ((float)data.m_KeJi_HuJia_Hou / 100).ToString("F0")+"%[-]";
					m_Info_NewAtt8       = "";
					m_Info_NewAtt9       = "";
                    break;
                default:
					m_Info_NewAtt1       = "";
					m_Info_NewAtt2       = "";
					m_Info_NewAtt3       = "";
					m_Info_NewAtt4       = "";
					m_Info_NewAtt5       = "";
					m_Info_NewAtt6       = "";
					m_Info_NewAtt7       = "";
					m_Info_NewAtt8       = "";
					m_Info_NewAtt9       = "";
                    break;
            }
			// 基本信息
			m_Info_MingCheng    = data.m_TankName;
            // Public copies of the shown tank's ids, kept in step with m_TankId and m_StdId.
            mCurTankeEvolutionStdID = data.m_TankId;
            mCurTankeEvolutionID = data.m_InsTankId;
            
            // A positive evolution level appends a plus sign and the numeral from
            // DataManager.GetCurRomanEvolution to the name, in its own color tag. Level 0 leaves
            // the name unchanged.
            int evolutionsLvel = DataManager.GetCurTankEvolutionLevel(data.m_InsTankId);
            if (evolutionsLvel > 0)
            {
                m_Info_MingCheng = m_Info_MingCheng + "[9a231b]+" + DataManager.GetCurRomanEvolution(evolutionsLvel) + "[-]";
            }

            if (DataManager.ChecksTanksEvolutionCondition(data.m_TankId))
            {
                m_EvolutionCondition = true;
            }
            else
            {
                m_EvolutionCondition = false;
            }

			// Country and type codes 0 to 2 map to captions. Any other code leaves that part of
			// m_InfoType empty, around the dash.
			string t_country = "";
			switch(data.m_TankContry)
			{
			case 0:
				t_country = Str.L("M系");
				break;
			case 1:
				t_country = Str.L("D系");
				break;
			case 2:
				t_country = Str.L("S系");
				break;
			}
			string t_type = "";
			switch(data.m_TankType)
			{
			case 0:
				t_type = Str.L("轻坦");
				break;
			case 1:
				t_type = Str.L("中坦");
				break;
			case 2:
				t_type = Str.L("重坦");
				break;
			}
			m_InfoType = Str.L("系别")+":" + t_country + "-" + t_type;

			// Must come after every assignment above, because ConfigInfo only copies the cached
			// strings into the labels.
			ConfigInfo();
        }

        private void ConfigInfo()
        {
            // Found once below m_RightBase and cached. The fight label lookup further down depends
            // on it.
            if (null == TankAttObject)
                TankAttObject = m_RightBase.transform.FindChild("SubPanel/TankAtt").gameObject;

            // The fixed labels are optional and skipped when not assigned. The fight label and the
            // nine extra labels below are used without a check, so they must be present.
            if(m_Info_XieLiang_UILabel)
            {
                m_Info_XieLiang_UILabel.text = m_Info_XieLiang;
            }

            if(m_Info_Level_UILabel)
            {
                m_Info_Level_UILabel.text = m_Info_Level;
            }

            if(m_Info_GongJi_UILabel)
            {
                m_Info_GongJi_UILabel.text = m_Info_GongJi;
            }

            if(m_Info_GeDangZhi_UILabel)
            {
                m_Info_GeDangZhi_UILabel.text = m_Info_GeDangZhi;
            }

            if(m_Info_SuDu_UILabel)
            {
                m_Info_SuDu_UILabel.text = m_Info_SuDu;
            }

            if(m_Info_ZhuangTianShiJian_UILabel)
            {
                m_Info_ZhuangTianShiJian_UILabel.text = m_Info_ZhuangTianShiJian;
            }

			if(m_Info_HuoPaoJingDu_UILabel)
            {
				m_Info_HuoPaoJingDu_UILabel.text = m_Info_HuoPaoJingDu;
			}


			if(m_Info_ZhuangTianShiJian_UILabel)
			{
				m_Info_ZhuangTianShiJian_UILabel.text = m_Info_ZhuangTianShiJian;
			}

			if(m_Info_ZhuanWanSuDu_UILabel)
			{
				m_Info_ZhuanWanSuDu_UILabel.text = m_Info_ZhuanWanSuDu;
			}

			if(m_Info_ChuanJiaZhi_UILabel)
			{
				m_Info_ChuanJiaZhi_UILabel.text = m_Info_ChuanJiaZhi;
			}

			if(m_Info_PaoTaZhuansu_UILabel)
			{
				m_Info_PaoTaZhuansu_UILabel.text = m_Info_PaoTaZhuansu;
			}

			if(m_Info_TiaoDanLv_UILabel)
			{
				m_Info_TiaoDanLv_UILabel.text = m_Info_TiaoDanLv;
			}

			if(m_Info_DuanLieLv_UILabel)
			{
				m_Info_DuanLieLv_UILabel.text = m_Info_DuanLieLv;
			}

			if(m_Info_HuoPaoJingDu_UILabel)
			{
				m_Info_HuoPaoJingDu_UILabel.text = m_Info_HuoPaoJingDu;
			}

			if(m_Info_ShouSunLv_UILabel)
			{
				m_Info_ShouSunLv_UILabel.text = m_Info_ShouSunLv;
			}

			if(m_Info_MiaoZhunShiJian_UILabel)
			{
				m_Info_MiaoZhunShiJian_UILabel.text = m_Info_MiaoZhunShiJian;
			}

			if(m_Info_QiHuoGaiLv_UILabel)
			{
				m_Info_QiHuoGaiLv_UILabel.text = m_Info_QiHuoGaiLv;
			}

			if(m_Info_MingCheng_UILabel)
			{
				m_Info_MingCheng_UILabel.text = m_Info_MingCheng;
			}

			if(m_InfoType_UILabel)
			{
				m_InfoType_UILabel.text = m_InfoType;
			}

			if(m_Info_HouZhuangJiaLabel)
			{
				m_Info_HouZhuangJiaLabel.text = m_Info_HouZhuangJia;
			}

			if(m_Info_CeZhuangJiaLabel)
			{
				m_Info_CeZhuangJiaLabel.text = m_Info_CeZhuangJia;
            }

            if (m_Info_QianZhuangJiaLabel)
            {
                m_Info_QianZhuangJiaLabel.text = m_Info_QianZhuangJia;
            }

            // Found once under TankAttObject by the name Info_3Fight and cached in the field.
            if(!m_INfoFight_Label)
            {
                m_INfoFight_Label = TankAttObject.transform.FindChild("Info_3Fight").GetComponent<UILabel>();
            }

            m_INfoFight_Label.text = m_Info_Fight;

			//新属性
            m_Info_NewAtt1_Label.text = m_Info_NewAtt1;
            // A row's label object is active only when its string is non-empty, so an attack type
            // that fills six rows hides rows 7 to 9.
            m_Info_NewAtt1_Label.gameObject.SetActive(!string.IsNullOrEmpty(m_Info_NewAtt1));

            m_Info_NewAtt2_Label.text = m_Info_NewAtt2;
            m_Info_NewAtt2_Label.gameObject.SetActive(!string.IsNullOrEmpty(m_Info_NewAtt2));

            m_Info_NewAtt3_Label.text = m_Info_NewAtt3;
            m_Info_NewAtt3_Label.gameObject.SetActive(!string.IsNullOrEmpty(m_Info_NewAtt3));

            m_Info_NewAtt4_Label.text = m_Info_NewAtt4;
            m_Info_NewAtt4_Label.gameObject.SetActive(!string.IsNullOrEmpty(m_Info_NewAtt4));

            m_Info_NewAtt5_Label.text = m_Info_NewAtt5;
            m_Info_NewAtt5_Label.gameObject.SetActive(!string.IsNullOrEmpty(m_Info_NewAtt5));

            m_Info_NewAtt6_Label.text = m_Info_NewAtt6;
            m_Info_NewAtt6_Label.gameObject.SetActive(!string.IsNullOrEmpty(m_Info_NewAtt6));

            m_Info_NewAtt7_Label.text = m_Info_NewAtt7;
            m_Info_NewAtt7_Label.gameObject.SetActive(!string.IsNullOrEmpty(m_Info_NewAtt7));

            m_Info_NewAtt8_Label.text = m_Info_NewAtt8;
            m_Info_NewAtt8_Label.gameObject.SetActive(!string.IsNullOrEmpty(m_Info_NewAtt8));

            m_Info_NewAtt9_Label.text = m_Info_NewAtt9;
            m_Info_NewAtt9_Label.gameObject.SetActive(!string.IsNullOrEmpty(m_Info_NewAtt9));


            // The evolution button follows m_EvolutionCondition and is left alone when not
            // assigned.
            if (m_EvolutionButton != null)
            {
                if (m_EvolutionCondition)
                {
                    m_EvolutionButton.gameObject.SetActive(true);
                }
                else
                {
                    m_EvolutionButton.gameObject.SetActive(false);
                }
            }
        }


        /// <summary>
        /// Sorts the shared selection list by slot position. It then lays out one item per occupied
        /// slot and at most one add/buy item after them, and recomputes isPutPos from the placed
        /// tanks.
        /// </summary>
        void InitCangku()
        {
			//按照车库中装备的车辆的车位号排序
			for (int i = 0; i < TankNetDataHolder.sSelTanks.Count; i++)
			{
				// Exchange sort, ascending by Position, done in place on
				// TankNetDataHolder.sSelTanks, so other code reading the list sees the sorted
				// order. Example [3,1,2]: with i = 0, j = 2 swaps to [2,1,3], then j = 1 swaps to
				// [1,2,3].
				for (int j = TankNetDataHolder.sSelTanks.Count - 1; j > i; j--)
				{
					if (TankNetDataHolder.sSelTanks[i].Position > TankNetDataHolder.sSelTanks[j].Position)
					{
						TCltTankSelInfo t_tInfo = TankNetDataHolder.sSelTanks[i];
						TankNetDataHolder.sSelTanks[i] = TankNetDataHolder.sSelTanks[j];
						TankNetDataHolder.sSelTanks[j] = t_tInfo;

					}
				}
			}

            // Cleared before the scan. It is set only if a placed tank matches m_TankId.
            isPutPos = false;

			//添加车库滚动条的设置
			if (!mScrollBar)
                mScrollBar = CangKuBaseObject.transform.parent.FindChild("Scroll Bar").GetComponent<UIScrollBar>();

            // The rebuilt row starts scrolled to its beginning.
            mScrollBar.scrollValue = 0;


            // i runs over DataManager.m_CangkuPosData. An i below the placed count gets that
            // placed tank, and the first free index gets the add/buy item unless it is the last
            // entry. With 6 entries and 2 tanks, items 0 and 1 are tanks, item 2 is the add/buy
            // item and 3 to 5 get nothing. With 5 tanks, index 5 is the last entry and no add/buy
            // item is made.
            for (int i = 0; i < DataManager.m_CangkuPosData.Count; i++)
            {
                // 如果该车位上有坦克 
                if (i < TankNetDataHolder.sSelTanks.Count)
                {
                    // A placed tank's data is found by matching its Id with m_InsTankId in
                    // DatasResearch.m_NetTankList. A tank with no match gets no item in its slot.
                    for (int j = 0; j < DatasResearch.m_NetTankList.Count; j++)
                    {
                        if (TankNetDataHolder.sSelTanks[i].Id == DatasResearch.m_NetTankList[j].m_InsTankId)
                        {
                            DataResearchData t_data = DatasResearch.m_NetTankList[j];
                            if (t_data.m_TankId == m_TankId)
                                isPutPos = true;

                            // Type 0 with a zero id and empty strings makes a tank item whose
                            // contents come from t_data.
                            InitCangKuItem(t_data, i, 0, 0, string.Empty, string.Empty, string.Empty);
                        }
                    }
                }
                else if (i == TankNetDataHolder.sSelTanks.Count && i < DataManager.m_CangkuPosData.Count - 1)
                {
                    AddCangKuItem(i);
                }
            }

            m_CangKuItemPool.NPut(-1);

            // Clears the research UI's put-in tip flag once the row is rebuilt.
            ResearchUI.sResearchUI.isShowPutTips = false;
        }

        // 初始化是否能卖坦克 
        void SetIsCanSell(DataResearchData data)
        {
            // Sell type 0 hides the sell block. Type 1 uses the Money sprite and type 2 the Gold 1
            // sprite. Any other nonzero value shows the block but keeps the previous sprite name.
            if(data.m_TankSellType != 0)
            {
                if(data.m_TankSellType == 1)
                {
                    m_TankSellTpSprite.spriteName = "Money";
                }
                else if (data.m_TankSellType == 2)
                {
                    m_TankSellTpSprite.spriteName = "Gold 1";
                }
                m_TankSellPrice.text = data.m_TankSellPrice + "";

                // 设置卖坦克属性值 
                OnClickResearchSellTank script = m_TankSellBtn.GetComponent<OnClickResearchSellTank>();
                if(script)
                {
                    // The sell button script receives the instance id and name of the shown tank,
                    // so its click acts on that tank.
                    script.mTankId   = data.m_InsTankId;
                    script.mTankName = data.m_TankName;
                }
                
                m_TankSellOb.gameObject.SetActive(true);
            }
            else
            {
                m_TankSellOb.gameObject.SetActive(false);
            }
        }

        // 设置是否放入车位的提示
        void SetIsNotPutPos()
        {
            // isPutPos must be current when this runs, which is why every caller sets it just
            // before.
            if(isPutPos)
            {
                if(m_IsNotPutPos_UILabel)
                {
                    m_IsNotPutPos_UILabel.text = "[bbd048]" + Str.L("已放入车位");
                }
            }
            else
            {
                if(m_IsNotPutPos_UILabel)
                {
                    m_IsNotPutPos_UILabel.text = "[9a231b]" + Str.L("未放入车位");
                }
            }
        }



        /***
         * 初始化车库中坦克和购买车位标识
         * data             坦克数据
         * i                索引
         * type             坦克或者是购买车位标识          0 坦克 1 车位
         * id               车位上坦克的insId   -1 购买标识
         * str              车位上的坦克名称
         * price            购买车位需要的钱数
         * name             购买车位需要的钱的类型
         *  ***/
        void InitCangKuItem(DataResearchData data, int i, int type, int id, string str, string price, string name)
        {
            // Each item is popped from the pool by prefab path and reparented under
            // CangKuBaseObject.
            GameObject go = m_CangKuItemPool.NPop("ui/Research_ui/CangkuTank", 0);

            if (go)
            {
                go.transform.parent = CangKuBaseObject.transform;
                go.name = "CangKuItem" + i;
                // Items sit 190 units apart starting at x 16, so slot 2 lands at x 396.
                go.transform.localPosition = new Vector3(i * 190 + 16, 140, -1);
                go.transform.localScale = new Vector3(1, 1, 1);
                OnClickCangKuTankItem temp = go.GetComponent<OnClickCangKuTankItem>();
                if (temp)
                {
                    int position = -1;
                    // A tank item takes the Position of the sorted selection entry at i, so i must
                    // be a valid index into sSelTanks.
                    if (type == 0)
                    {
                        position = System.Convert.ToInt32(TankNetDataHolder.sSelTanks[i].Position);
                    }
                    else
                    {
                        // The add item takes the position after the highest placed one; with no tank
                        // placed, its own slot index.
                        position = TankNetDataHolder.sSelTanks.Count == 0 ? i : System.Convert.ToInt32(TankNetDataHolder.sSelTanks[TankNetDataHolder.sSelTanks.Count - 1].Position + 1);
                    }

                    // Passes the per-item data, the item kind, the id, the caption, the resolved
                    // slot position and the price on to the item script.
                    temp.Init(data, type, id, str, position, price);
                }
            }
        }

        /// <summary>
        /// 添加购买车位的方式
        /// </summary>
        void AddCangKuItem(int index)
        {
            // Builds the item for the first free slot. index is that slot's position in the row.
            int t_gold = -1;
            int t_silver = -1;
            string t_name = string.Empty;
            string t_price = string.Empty;
            string t_type = string.Empty;
            int tempId = 0;
            // While the placed tanks are fewer than the owned slots, the item is an empty slot (id
            // -2) showing the free count; for example, 4 slots and 3 tanks shows 1. Otherwise it
            // is a buy item (id -1) priced from sCarPostPrice.
            if (TankNetDataHolder.sSelTanks.Count < TankNetDataHolder.CangkuCount)
            {
                string t_tip = Str.L("将当前坦克放入该车位/n空余车位:");
                t_name = "[cecece]" + t_tip + (TankNetDataHolder.CangkuCount - TankNetDataHolder.sSelTanks.Count);
                tempId = -2;
            }
            else
            {
                tempId = -1;
                if (TankNetDataHolder.sCarPostPrice != null)
                {
                    // The price entry whose Index equals this slot index is used. With no match,
                    // both prices stay -1 and the item gets an empty name and price.
                    for (int i = 0; i < TankNetDataHolder.sCarPostPrice.Count; i++)
                    {
                        if (TankNetDataHolder.sCarPostPrice[i].Index == index)
                        {
                            t_gold = System.Convert.ToInt32(TankNetDataHolder.sCarPostPrice[i].PriceS);
                            t_silver = System.Convert.ToInt32(TankNetDataHolder.sCarPostPrice[i].PriceG);
                            break;
                        }
                    }
                }
                string t_color = string.Empty;
                // t_gold is checked first, compared against the player's Silver and shown with the
                // Money sprite. Only when it is not positive is t_silver used, compared against
                // sGold and shown with the Gold sprite. The first color tag marks a price above
                // the player's funds.
                if (t_gold > 0)
                {
                    t_type = "Money";
                    if (t_gold > TankNetDataHolder.sPlayer.Silver)
                    {
                        t_color = "[9a231b]";
                    }
                    else
                    {
                        t_color = "[cecece]";
                    }

                    t_price = t_color + t_gold.ToString();
                    t_name = t_color + Str.L("购买车位");
                }
                else if (t_silver > 0)
                {
                    t_type = "Gold";
                    if (t_silver > TankNetDataHolder.sGold)
                    {
                        t_color = "[9a231b]";
                    }
                    else
                    {
                        t_color = "[cecece]";
                    }

                    t_price = t_color + t_silver.ToString();
                    t_name = t_color + Str.L("购买车位");
                }
            }

            // Type 1 with null data makes a slot item rather than a tank item.
            InitCangKuItem(null, index, 1, tempId, t_name, t_price, t_type);
        }


        /// <summary>
        /// Maps tank type 0, 1 or 2 to the sprite names above. Any other value sets an empty sprite
        /// name.
        /// </summary>
        void TankTypeBGSet(int index, Transform t_Trans)
        {
            if (t_Trans)
            {
                UISprite temp = t_Trans.GetComponent<UISprite>();
                if (temp)
                {
                    string name = string.Empty;
                    switch (index)
                    {
                        case 0:
                            name = cLight;
                            break;
                        case 1:
                            name = cMiddle;
                            break;
                        case 2:
                            name = cWeight;
                            break;
                    }
                    temp.spriteName = name;
                }
            }
        }

        /// <summary>
        /// 添加坦克时候的播放特效的方法
        /// </summary>
        public void StopAddTankEffect()
        {
            // The guard makes a call while the effect is not assigned or not active do nothing.
            if (m_AddTankSystem && m_AddTankSystem.gameObject.activeSelf)
            {
                m_AddTankSystem.Stop();
                m_AddTankSystem.gameObject.SetActive(false);
            }
        }

        public void StartAddTankEffect()
        {
            // Restarts from time 0, including child systems, then plays the sound. Update's
            // IsAddTankEffectStop hides the effect when it ends. There is no null check, so
            // m_AddTankSystem must be assigned.
            m_AddTankSystem.gameObject.SetActive(true);
            m_AddTankSystem.time = 0f;
            m_AddTankSystem.Play(true);

            AudioCommon.PlayStrengthen();
        }

        public void StopJunXianEffect()
        {
            // Same guard as StopAddTankEffect, applied to m_JunXianSystem.
            if (m_JunXianSystem && m_JunXianSystem.gameObject.activeSelf)
            {
                m_JunXianSystem.Stop();
                m_JunXianSystem.gameObject.SetActive(false);
            }
        }

        public void StartJunXianEffect()
        {
            // Same restart as the add-tank effect, for m_JunXianSystem. Nothing in this class
            // hides it when it ends; only StopJunXianEffect does.
            m_JunXianSystem.gameObject.SetActive(true);
            m_JunXianSystem.time = 0f;
            m_JunXianSystem.Play(true);

            AudioCommon.PlayStrengthen();
        }

        // 禁用时停止特效播放 
        void OnDisable()
        {
            // Stops the add-tank effect whenever this panel is disabled, so it is not left
            // running, and IsAddTankEffectStop has nothing pending when the panel comes back.
            StopAddTankEffect();    
        }
    }
}
