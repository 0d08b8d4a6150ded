/*
 * Fills a tank detail panel of UI labels and sprites from the shared DataTankInfo.s_Info record,
 * showing each stat's base value from column 0 of m_OtherValues followed by a marked-up bonus from
 * column 4. Init is the main entry: OnEnable calls it with the selected tank's id, and UpdateUI
 * calls it, or a narrower set of refresh methods, when GameManager delivers a message to this
 * observer. The component registers with GameManager in Awake and unregisters in OnDestroy.
 * SetEvolutionAddValue must run before the fight-power text and the attack, speed and armor
 * refreshes, because it resets and refills the mEvolution fields that they add into the bonus.
 * DisplayUpgradeButton reads and writes DataManager's current evolution state to choose button
 * sprites, a lock icon and whether the panel button takes input.
 */
using System;
using UnityEngine;
namespace TankUnity
{
    public class UITankInfo : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Label markup prefixes. GREENADD carries its own '+', so bonuses appended with it read
        /// like "120[22dd33]+15". GREENREMOVE has no sign, so the appended value shows its own
        /// sign, with a minus for negative values.
        /// </summary>
        public const string COLOR_GREENADD = "[22dd33]+";
        public const string COLOR_GREENREMOVE = "[22dd33]";
        public const string COLOR_GREENA2 = "[aebbc9]";

        /// <summary>
        /// Public fields on a MonoBehaviour are serialized by Unity, so these references are
        /// expected to be assigned on the prefab; only the six stat refresh methods check their
        /// label for null before writing.
        /// </summary>
        public UILabel m_MingCheng_UILabel;
        public UILabel m_XiBie_UILabel;
        public UILabel m_XieLiang_UILabel;
        public UILabel m_DengJi_UILabel;
        public UILabel m_FangYu_UILabel;
        public UILabel m_FangYu2_UILabel;
        public UILabel m_FangYu3_UILabel;
        public UILabel m_GongJi_UILabel;
        public UILabel m_GeDangZhi_UILabel;
        public UILabel m_SuDu_UILabel;
        public UILabel m_ZhuangTianShiJian_UILabel;
        public UILabel m_ZhuanWanSuDu_UILabel;
        public UILabel m_ChuanJiaZhi_UILabel;
        public UILabel m_PaoTaZhuansu_UILabel;
        public UILabel m_HuoPaoJingDu_UILabel;
        public UILabel m_ShouSunLv_UILabel;
        public UILabel m_TiaoDanLv_UILabel;
        public UILabel m_DuanLieLv_UILabel;
        public UILabel m_MiaoZhunShiJian_UILabel;
        public UILabel m_QiHuoGaiLv_UILabel;
        public UILabel m_Tip;

        public UISprite m_Icon;
        public UILabel m_PaoGuan;
        public UILabel m_PaoTa;
        public UILabel m_LvDai;
        public UILabel m_QianHuJia;
        public UILabel m_CeHuJia;
        public UILabel m_HouHuJia;

        public UILabel m_PenHuo_NengLiang;
        public UILabel m_PenHuo_JianGe;
        public UILabel m_PenHuo_HuiFu;
        public UILabel m_DanJia_RongLiang;
        public UILabel m_DanJia_JianGe;
        public UILabel m_DanJia_HuiFu;
        public UILabel m_ZhongXing_FanWei;
        public GameObject m_PenHuoTank;
        public GameObject m_DanJiaTank;
        public GameObject m_ZhongXingTank;

        public UILabel m_FightingPower;

        //表示升阶按钮
        public Transform mUpgradeButton;
        //表示从坦克信息界面升阶界面的按钮
        public Transform mUpgradePanelButton;
	    public Transform mEvolutionPanelOffset;
        /// <summary>
        /// Evolution bonuses for the current tank. SetEvolutionAddValue fills them, and the
        /// fight-power text and the attack, speed and three armor refreshes read them; all are zero
        /// when no evolution data is found.
        /// </summary>
        private float mEvolutionMaxHp;
        private float mEvolutionActtack;
        private float mEvolutionSpeed;
        private float mEvolutionFrontArmor;
        private float mEvolutionSideArmor;
        private float mEvolutionAfterArmor;
        private int mEvolutionFightingForce;


        /// <summary>
        /// Registering here and unregistering in OnDestroy keeps the observer list from holding a
        /// destroyed component that would still receive UpdateUI calls.
        /// </summary>
        void Awake()
        {
            GameManager.RegisterUIUpdateObserver(this);
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        /// <summary>
        /// 用于坦克详细信息界面
        /// </summary>
        public void Init(string ID)
        {
            // Runs first so the evolution condition stored in DataManager is recomputed before any
            // stat text is built.
            DisplayUpgradeButton();
            //初始化当前坦克的科技加成数值
            SetEvolutionAddValue();

            int id = DatasResearch.GetNetTankId(ID);
            // With a nonzero evolution force the shown power is the sum, for example a base power
            // of 1500 plus 200 gives "1700".
            if (mEvolutionFightingForce == 0)
            {
                m_FightingPower.text = "" + DataTankInfo.s_Info.GetCurTankFightPower();
            }
            else
            {
                m_FightingPower.text = (DataTankInfo.s_Info.GetCurTankFightPower() + mEvolutionFightingForce).ToString();
            }

            string mTip;
            int a1, a2, a3;
            float a0;
            // Unit suffix for the turning and turret values, prefixed with the COLOR_GREENA2 tag
            // and localized through Str.L.
            mTip = COLOR_GREENA2 + Str.L("度/s");
            FreshEvolutionName();
            m_XiBie_UILabel.text = "(" + GetCountryText() + GetTypeText() + ")";
            m_DengJi_UILabel.text = DataTankInfo.s_Info.m_Level + "";
            #region 耐久
            TankInfoHpFresh();
            #endregion
            #region 前装甲
            TankInfoFrontArmFresh();
            #endregion
            #region 侧装甲
            TankInfoSideArmFresh();
            #endregion
            #region 后装甲
            TankInfoBackArmFresh();
            #endregion
            #region 攻击
            TankInfoActtackFresh();
            #endregion
            #region 穿甲
            // Same pattern as most stats: the column 0 value as an integer, then a '+' markup and
            // the column 4 value only when that bonus is nonzero.
            m_GeDangZhi_UILabel.text = DataTankInfo.s_Info.m_OtherValues[5][0] + "";
            if (DataTankInfo.s_Info.m_OtherValues[5][4] != 0) {
                m_GeDangZhi_UILabel.text += COLOR_GREENADD + DataTankInfo.s_Info.m_OtherValues[5][4];
            }
            #endregion
            #region 速度
            TankInfoSpeedFresh();
            #endregion
            #region 装填时间
            // Stored value divided by 1000 and shown with two decimals, for example 2500 gives
            // "2.50". The bonus keeps its own sign through COLOR_GREENREMOVE. For fire types 1 and
            // 2 the switch below overwrites this label with "N/A".
            m_ZhuangTianShiJian_UILabel.text = (DataTankInfo.s_Info.m_OtherValues[7][0] / 1000.0f).ToString("F2");
            if (DataTankInfo.s_Info.m_OtherValues[7][4] != 0) {
                m_ZhuangTianShiJian_UILabel.text += COLOR_GREENREMOVE + (DataTankInfo.s_Info.m_OtherValues[7][4] / 1000.0f).ToString("F2") + "[aebbc9][aebbc9]s";
            }else{
                m_ZhuangTianShiJian_UILabel.text += "[aebbc9]s";
            }
            #endregion
            #region 转顽速度
            // Scaled by 10000, for example 15000 gives "1.50"; the unit suffix in mTip follows
            // with or without a bonus.
            m_ZhuanWanSuDu_UILabel.text = (DataTankInfo.s_Info.m_OtherValues[8][0] / 10000.0f).ToString("F2");
            if (DataTankInfo.s_Info.m_OtherValues[8][4] != 0){
                m_ZhuanWanSuDu_UILabel.text += COLOR_GREENADD + (DataTankInfo.s_Info.m_OtherValues[8][4] / 10000.0f).ToString("F2") + COLOR_GREENA2+ mTip;
            }else{
                m_ZhuanWanSuDu_UILabel.text += mTip;
            }
            #endregion
            #region 穿甲值
            m_ChuanJiaZhi_UILabel.text = DataTankInfo.s_Info.m_OtherValues[9][0] + "";
            if (DataTankInfo.s_Info.m_OtherValues[9][4] != 0)
            {
                m_ChuanJiaZhi_UILabel.text += COLOR_GREENADD + DataTankInfo.s_Info.m_OtherValues[9][4];
            }    
            #endregion
            #region 炮塔转速
            m_PaoTaZhuansu_UILabel.text = (DataTankInfo.s_Info.m_OtherValues[10][0] / 10000.0f).ToString("F2");
            if (DataTankInfo.s_Info.m_OtherValues[10][4] != 0)
            {
                m_PaoTaZhuansu_UILabel.text += COLOR_GREENADD + (DataTankInfo.s_Info.m_OtherValues[10][4] / 10000.0f).ToString("F2") + COLOR_GREENA2 +mTip;
            }else{
                m_PaoTaZhuansu_UILabel.text +=mTip;
            }
            #endregion
            #region 火炮精度
            // Scaled by 100, for example 85 gives "0.85"; no unit is appended.
            m_HuoPaoJingDu_UILabel.text = (DataTankInfo.s_Info.m_OtherValues[13][0] / 100.0f).ToString("F2");
            if (DataTankInfo.s_Info.m_OtherValues[13][4] != 0)
            {
                m_HuoPaoJingDu_UILabel.text += COLOR_GREENADD + (DataTankInfo.s_Info.m_OtherValues[13][4] / 100.0f).ToString("F2");
            }
            #endregion
            #region 受损率
            // Percentages are stored scaled by 100, for example 1250 gives "12.50%".
            m_ShouSunLv_UILabel.text = (DataTankInfo.s_Info.m_OtherValues[14][0] / 100.0f).ToString("F2") + "%";
            if (DataTankInfo.s_Info.m_OtherValues[14][4] != 0)
            {
                m_ShouSunLv_UILabel.text += COLOR_GREENREMOVE + (DataTankInfo.s_Info.m_OtherValues[14][4] / 100.0f).ToString("F2") + "%";
            }
            #endregion
            #region 跳弹率
            m_TiaoDanLv_UILabel.text = (DataTankInfo.s_Info.m_OtherValues[11][0] / 100.0f).ToString("F2") + "%";
            if (DataTankInfo.s_Info.m_OtherValues[11][4] != 0)
            {
                m_TiaoDanLv_UILabel.text += COLOR_GREENADD + (DataTankInfo.s_Info.m_OtherValues[11][4] / 100.0f).ToString("F2") + "%";
            }
            #endregion
            #region 命中时间
            // Derived value (v15 / 10000) * v16 / v17. For example 20000, 3 and 2 give 2 * 3 / 2 =
            // "3.00". The whole expression is float arithmetic, so a zero v17 yields infinity
            // rather than an exception.
            a0 = (DataTankInfo.s_Info.m_OtherValues[15][0]/ 10000.0f) *
                    DataTankInfo.s_Info.m_OtherValues[16][0] /
                    DataTankInfo.s_Info.m_OtherValues[17][0];
                    m_MiaoZhunShiJian_UILabel.text = a0.ToString("F2");
            // When any of the three inputs has a bonus, the value is recomputed with base plus
            // bonus and only the difference is appended. For example, a v15 bonus of -5000 gives
            // a1 = 15000, as1 = 2.25, and the suffix "-0.75".
            if (DataTankInfo.s_Info.m_OtherValues[15][4] != 0 ||
                DataTankInfo.s_Info.m_OtherValues[16][4] != 0 ||
                DataTankInfo.s_Info.m_OtherValues[17][4] != 0)
            {
                a1 = DataTankInfo.s_Info.m_OtherValues[15][0] + DataTankInfo.s_Info.m_OtherValues[15][4];
                a2 = DataTankInfo.s_Info.m_OtherValues[16][0] + DataTankInfo.s_Info.m_OtherValues[16][4];
                a3 = DataTankInfo.s_Info.m_OtherValues[17][0] + DataTankInfo.s_Info.m_OtherValues[17][4];
                float as1 = (a1 / 10000.0f) * a2 / a3;
                m_MiaoZhunShiJian_UILabel.text+= COLOR_GREENREMOVE + (as1 - a0).ToString("F2") + "[aebbc9][aebbc9]s";
            }else{
                m_MiaoZhunShiJian_UILabel.text+= "[aebbc9]s";
            }
            #endregion
            #region 断裂率
            m_DuanLieLv_UILabel.text = (DataTankInfo.s_Info.m_OtherValues[12][0] / 100.0f).ToString("F2") + "%";
            if (DataTankInfo.s_Info.m_OtherValues[12][4] != 0)
            {
                m_DuanLieLv_UILabel.text += COLOR_GREENREMOVE + (DataTankInfo.s_Info.m_OtherValues[12][4] / 100.0f).ToString("F2") + "%";
            }
            #endregion
            #region 起火概率
            m_QiHuoGaiLv_UILabel.text = (DataTankInfo.s_Info.m_OtherValues[18][0] / 100.0f).ToString("F2") + "%";
            if (DataTankInfo.s_Info.m_OtherValues[18][4] != 0)
            {
                m_QiHuoGaiLv_UILabel.text += COLOR_GREENREMOVE + (DataTankInfo.s_Info.m_OtherValues[18][4] / 100.0f).ToString("F2") + "%";
            }
            #endregion
            #region 炮管 炮塔
            // When the room code version matches this literal, the fire-type panels are hidden and
            // every part label shows "N/A"; otherwise the part values are read from rows 21 to 26.
            if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.8"))
            {
                m_DanJiaTank.gameObject.SetActive(false);
                m_PenHuoTank.gameObject.SetActive(false);
                m_ZhongXingTank.gameObject.SetActive(false);
                m_PaoGuan.text = "N/A";
                m_PaoTa.text = "N/A";
                m_LvDai.text = "N/A";
                m_QianHuJia.text = "N/A";
                m_CeHuJia.text = "N/A";
                m_HouHuJia.text = "N/A";
            }
            else
            {
                // Part values are percentages scaled by 100, for example 4000 gives "40.00%".
                m_PaoGuan.text = (DataTankInfo.s_Info.m_OtherValues[21][0] / 100.0f).ToString("F2") + "%";
                m_PaoTa.text = (DataTankInfo.s_Info.m_OtherValues[22][0] / 100.0f).ToString("F2") + "%";
                m_LvDai.text = (DataTankInfo.s_Info.m_OtherValues[23][0] / 100.0f).ToString("F2") + "%";
                m_QianHuJia.text = (DataTankInfo.s_Info.m_OtherValues[24][0] / 100.0f).ToString("F2") + "%";
                m_CeHuJia.text = (DataTankInfo.s_Info.m_OtherValues[25][0] / 100.0f).ToString("F2") + "%";
                m_HouHuJia.text = (DataTankInfo.s_Info.m_OtherValues[26][0] / 100.0f).ToString("F2") + "%";
            #endregion

                // m_FireType chooses which of the three extra panels is visible. 0 and any
                // unlisted value hide all three; 1, 2 and 3 each show exactly one.
                switch (DataTankInfo.s_Info.m_FireType)
                {
                    case 0:
                        m_DanJiaTank.gameObject.SetActive(false);
                        m_PenHuoTank.gameObject.SetActive(false);
                        m_ZhongXingTank.gameObject.SetActive(false);
                        break;
                    case 1:
                        m_DanJiaTank.gameObject.SetActive(true);
                        m_PenHuoTank.gameObject.SetActive(false);
                        m_ZhongXingTank.gameObject.SetActive(false);
                        // Capacity is shown raw from row 27; the refill time from row 28 and the
                        // interval from row 7 are divided by 1000 with two decimals.
                        m_DanJia_RongLiang.text = DataTankInfo.s_Info.m_OtherValues[27][0] + "";
                        m_DanJia_HuiFu.text = (DataTankInfo.s_Info.m_OtherValues[28][0] / 1000.0f).ToString("F2");
                        m_DanJia_JianGe.text = (DataTankInfo.s_Info.m_OtherValues[7][0] / 1000.0f).ToString("F2") + "";
                        if (DataTankInfo.s_Info.m_OtherValues[28][4] != 0)
                        {
                            m_DanJia_HuiFu.text += COLOR_GREENREMOVE + (DataTankInfo.s_Info.m_OtherValues[28][4] / 1000.0f).ToString("F2") + "[aebbc9]s";
                        }else{
                            m_DanJia_HuiFu.text += "[aebbc9]s";
                        }
                        // Whatever this appends to the reload label is discarded, because the next
                        // statement replaces the text with "N/A" for this fire type.
                        if (DataTankInfo.s_Info.m_OtherValues[7][4] != 0)
                        {
                            m_ZhuangTianShiJian_UILabel.text += COLOR_GREENREMOVE + (DataTankInfo.s_Info.m_OtherValues[7][4] / 1000.0f).ToString("F2") + "[aebbc9][aebbc9]s";
                        }else{
                            m_ZhuangTianShiJian_UILabel.text += "[aebbc9]s";
                        }
                        m_ZhuangTianShiJian_UILabel.text = "N/A";
                        break;
                    case 2:
                        m_DanJiaTank.gameObject.SetActive(false);
                        m_PenHuoTank.gameObject.SetActive(true);
                        m_ZhongXingTank.gameObject.SetActive(false);
                        // Row 30 is scaled by 1000 like row 28 in case 1; row 27 is reused here as
                        // a raw energy value.
                        m_PenHuo_HuiFu.text = (DataTankInfo.s_Info.m_OtherValues[30][0] / 1000.0f).ToString("F2");
                        m_PenHuo_JianGe.text = (DataTankInfo.s_Info.m_OtherValues[7][0] / 1000.0f).ToString("F2") + "";
                        if (DataTankInfo.s_Info.m_OtherValues[30][4] != 0)
                        {
                            m_PenHuo_HuiFu.text += COLOR_GREENREMOVE + (DataTankInfo.s_Info.m_OtherValues[30][4] / 1000.0f).ToString("F2") + "[aebbc9][aebbc9]s";
                        }else{
                            m_PenHuo_HuiFu.text += "[aebbc9]s";
                        }
                        if (DataTankInfo.s_Info.m_OtherValues[7][4] != 0)
                        {
                            m_ZhuangTianShiJian_UILabel.text += COLOR_GREENREMOVE + (DataTankInfo.s_Info.m_OtherValues[7][4] / 1000.0f).ToString("F2") + "[aebbc9][aebbc9]s";
                        }else{
                            m_ZhuangTianShiJian_UILabel.text += "[aebbc9]s";
                        }
                        m_PenHuo_NengLiang.text = DataTankInfo.s_Info.m_OtherValues[27][0] + "";
                        m_ZhuangTianShiJian_UILabel.text = "N/A";
                        break;
                    case 3:
                        m_DanJiaTank.gameObject.SetActive(false);
                        m_PenHuoTank.gameObject.SetActive(false);
                        m_ZhongXingTank.gameObject.SetActive(true);
                        // Integer divided by 10f, then converted with the default float format, so
                        // 125 gives "12.5" and 120 gives "12".
                        m_ZhongXing_FanWei.text = DataTankInfo.s_Info.m_OtherValues[29][0] / 10f + "";
                        break;
                    default:
                        m_DanJiaTank.gameObject.SetActive(false);
                        m_PenHuoTank.gameObject.SetActive(false);
                        m_ZhongXingTank.gameObject.SetActive(false);
                        break;

                }
            }

            // For levels up to 3 the number in the tip is the level times ten, for example level 2
            // gives 20; higher levels show m_limitLevel instead.
            if (DataTankInfo.s_Info.m_Level <= 3)
            {
                m_Tip.text = string.Format("{0}{1}{2}{3}{4}", Str.L("当前坦克只受"), GetTypeText(), Str.L("坦科技与乘员"), DataTankInfo.s_Info.m_Level * 10,Str.L("[f4b620]级以内属性加成"));
            }
            else
            {
                m_Tip.text = string.Format("{0}{1}{2}{3}{4}", Str.L("当前坦克只受"), GetTypeText(), Str.L("科技[990022]"), DataTankInfo.s_Info.m_limitLevel, Str.L(" [f4b620]级以内属性加成"));
            }

            // The sprite name is the icon value converted to text, so the atlas must contain a
            // sprite with that exact name.
            m_Icon.spriteName = DataTankInfo.s_Info.m_Icon + "";
        }

        /// <summary>
        /// Resets the name label to the plain tank name, then, for an evolution level above zero,
        /// appends a colored '+' and the text DataManager.GetCurRomanEvolution returns for that
        /// level. The trailing "[-]" closes the color tag.
        /// </summary>
        public void FreshEvolutionName()
        {
            m_MingCheng_UILabel.text = DataTankInfo.s_Info.m_Info_Name;
            int evolutionLv = DataManager.GetCurTankEvolutionLevel(DataTankInfo.s_Info.m_Info_TankId);
            if (evolutionLv > 0)
            {
                m_MingCheng_UILabel.text = DataTankInfo.s_Info.m_Info_Name + "[9a231b]+" + DataManager.GetCurRomanEvolution(evolutionLv) + "[-]";
            }

        }

        /// <summary>
        /// Any m_Type other than 0 or 1 falls through to the third text, and likewise for m_Nation
        /// in GetCountryText. Both are static and read only the shared s_Info.
        /// </summary>
        public static string GetTypeText()
        {
            if (DataTankInfo.s_Info.m_Type == 0)
            {
                return Str.L("轻坦");
            }
            else if (DataTankInfo.s_Info.m_Type == 1)
            {
                return Str.L("中坦");
            }
            else
            {
                return Str.L("重坦");
            }
        }
        public static string GetCountryText()
        {
            if (DataTankInfo.s_Info.m_Nation == 0)
            {
                return Str.L("M系");
            }
            else if (DataTankInfo.s_Info.m_Nation == 1)
            {
                return Str.L("D系");
            }
            else
            {
                return Str.L("S系");
            }
        }

        #region 升阶按钮
        /// <summary>
        /// Does nothing beyond hiding the button when DataManager reports no evolution for the
        /// current tank. Otherwise it locates the child objects by name, so renaming "Info" or
        /// either background child on the prefab would leave null references here.
        /// </summary>
        public void DisplayUpgradeButton()
        {
            if (DataManager.GetCurTankEvolution())
            {
                mUpgradeButton.gameObject.SetActive(true);
                Transform lockIcon = mUpgradeButton.FindChild("Info");
                UIImageButton mInfoButton = mUpgradeButton.GetComponent<UIImageButton>();
                UISprite mInfoBg = mUpgradeButton.FindChild("UpgradeButtonBackground").GetComponent<UISprite>();
                UIImageButton mPanelButton = mUpgradePanelButton.GetComponent<UIImageButton>();
                UISprite mPanelBg = mUpgradePanelButton.FindChild("EvolutionButtonBackground").GetComponent<UISprite>();
                string Etn,EtnAnxia,Etndis,Egs2dn,Egs2dnAnxia,Egs2dnDis;
                Etn = "shengjie";
                EtnAnxia = "shengjie_anxia";
                Etndis = "shengjie_disable";
                Egs2dn = "ShengJieXiangQing";
                Egs2dnAnxia = "ShengJieXiangQing_anxia";
                Egs2dnDis = "ShengJieXiangQing_disable";
                // The condition is stored back into DataManager, so other code reading
                // CurTankEvolutionCondition sees the result of this call.
                DataManager.CurTankEvolutionCondition = DataManager.CheckEvolutionCondition(
                        DataManager.CurTankEvolutionStdId, DataManager.CurTankEvolutionLevel);
                // Met condition: the info button and its background use the detail sprites, the
                // panel button uses the normal and pressed upgrade sprites and takes input, and
                // the lock icon is hidden. Unmet: every slot uses a disable sprite, the panel
                // button's input is switched off and the lock is shown.
                if (DataManager.CurTankEvolutionCondition)
                {
                    SetEvolutionButton(
                            mInfoButton,
                            Egs2dn,
                            Egs2dnAnxia);
                    SetEvolutionButtonBg(
                            mInfoBg,
                            Egs2dn);
                    SetEvolutionButton(
                            mPanelButton,
                            Etn,
                            EtnAnxia);
                    SetEvolutionButtonBg(
                            mPanelBg,
                            Etn);
                    SetEvolutionButtonEnable(
                            mPanelButton,
                            true);
                    lockIcon.gameObject.SetActive(false);
                }
                else
                {
                    SetEvolutionButton(
                            mInfoButton,
                            Egs2dnDis,
                            Egs2dnDis);
                    SetEvolutionButtonBg(
                            mInfoBg,
                            Egs2dnDis);
                    SetEvolutionButton(
                            mPanelButton,
                            Etndis,
                            Etndis);
                    SetEvolutionButtonBg(
                            mPanelBg,
                            Etndis);
                    SetEvolutionButtonEnable(
                            mPanelButton,
                            false);
                    lockIcon.gameObject.SetActive(true);
                }
            }
            else
            {
                mUpgradeButton.gameObject.SetActive(false);
            }
        }
        #endregion

        #region 科技加成
        /// <summary>
        /// Always clears the bonuses first, so a tank without evolution data shows none rather than
        /// the previous tank's values. Crew bonuses are applied only when evolution data exists,
        /// because the crew loop sits inside the null check.
        /// </summary>
        public void SetEvolutionAddValue()
        {
            InitEvolutionAddValue();
            DataTankEvolution tDataTankEvolution =
                DataManager.GetDataTankEvolution(
                        DataManager.CurTankEvolutionStdId.ToString(),
                        DataManager.CurTankEvolutionLevel);
            if (tDataTankEvolution != null)
            {
                mEvolutionMaxHp = tDataTankEvolution.mHp;
                mEvolutionActtack = tDataTankEvolution.mAttack;
                mEvolutionSpeed = tDataTankEvolution.mSpeed;
                mEvolutionFrontArmor = tDataTankEvolution.mFrontArmor;
                mEvolutionSideArmor = tDataTankEvolution.mSideArmor;
                mEvolutionAfterArmor = tDataTankEvolution.mAfterArmor;
                mEvolutionFightingForce = tDataTankEvolution.FightingForce;
                for (int i = 0; i < DataManager.CurUseMember.Length; i++)
                {
                    // Empty crew slots are null and skipped; each filled slot's m_Des2 text is
                    // parsed by MemberPropAdd.
                    if (DataManager.CurUseMember[i] != null)
                    {
                        MemberPro lMemberPro = MembersDataPool.Pool().GetCurMemberPro(DataManager.CurUseMember[i]);
                        MemberPropAdd(lMemberPro.m_Des2);
                    }
                }
            }
        }
        /// <summary>
        /// Expects text of the form "&lt;property name&gt; +&lt;number&gt;%". It splits at '+',
        /// matches the part before it, including its trailing space, against six fixed names, and
        /// parses the number before '%'. The matched bonus is scaled by the percentage, so 10%
        /// turns 50 into 55. Several crew members compound: two 10% bonuses give 50 * 1.1 * 1.1 =
        /// 60.5. A bonus of zero stays zero. Text without '+' throws IndexOutOfRangeException, a
        /// non-numeric percentage throws from float.Parse, and an unmatched name changes nothing.
        /// </summary>
        public void MemberPropAdd(string m_Contents)
        {
            //m_Contents => 生命值 +X%
            string hpValue = "生命值 ";
            string acttackValue = "攻击力 ";
            string speedValue = "移动速度 ";
            string frontArmor = "前护甲 ";
            string sideArmor = "侧护甲 ";
            string afterArmor = "后护甲 ";
            string[] propArray = m_Contents.Split(new char[] { '+' });
            string[] propArrayOne = propArray[1].Split(new char[] { '%' });
            float percentage = 0;
            if (propArray[0].Equals(hpValue))
            {
                percentage = float.Parse(propArrayOne[0]) / 100;
                mEvolutionMaxHp += mEvolutionMaxHp * percentage;
            }
            else if (propArray[0].Equals(acttackValue))
            {
                percentage = float.Parse(propArrayOne[0]) / 100;
                mEvolutionActtack += mEvolutionActtack * percentage;
            }
            else if (propArray[0].Equals(speedValue))
            {
                percentage = float.Parse(propArrayOne[0]) / 100;
                mEvolutionSpeed += mEvolutionSpeed * percentage;
            }
            else if (propArray[0].Equals(frontArmor))
            {
                percentage = float.Parse(propArrayOne[0]) / 100;
                mEvolutionFrontArmor += mEvolutionFrontArmor * percentage;
            }
            else if (propArray[0].Equals(sideArmor))
            {
                percentage = float.Parse(propArrayOne[0]) / 100;
                mEvolutionSideArmor += mEvolutionSideArmor * percentage;
            }
            else if (propArray[0].Equals(afterArmor))
            {
                percentage = float.Parse(propArrayOne[0]) / 100;
                mEvolutionAfterArmor += mEvolutionAfterArmor * percentage;
            }
        }
        private void InitEvolutionAddValue()
        {
            mEvolutionMaxHp = 0;
            mEvolutionActtack = 0;
            mEvolutionSpeed = 0;
            mEvolutionFrontArmor = 0;
            mEvolutionSideArmor = 0;
            mEvolutionAfterArmor = 0;
            mEvolutionFightingForce = 0;
        }

        #endregion

        /// <summary>
        /// Normal and hover share one sprite; only the pressed state gets the second name.
        /// </summary>
        private void SetEvolutionButton(UIImageButton mButton, string ButtonName, string ButtonAnXiaName)
        {
            mButton.normalSprite = ButtonName;
            mButton.hoverSprite = ButtonName;
            mButton.pressedSprite = ButtonAnXiaName;
        }
        private void SetEvolutionButtonBg(UISprite mButton, string ButtonName)
        {
            mButton.spriteName = ButtonName;
        }
        /// <summary>
        /// Switches the button's input on or off by enabling its BoxCollider; the button must carry
        /// a BoxCollider or this throws.
        /// </summary>
        private void SetEvolutionButtonEnable(UIImageButton mButton, bool mEnable)
        {
            mButton.transform.GetComponent<BoxCollider>().enabled = mEnable;
        }

        /// <summary>
        /// Rebuilds the whole panel each time the object is activated, using the id of the tank at
        /// sCurTankIndex in sSelTanks.
        /// </summary>
        private void OnEnable()
        {
            Init(TankNetDataHolder.sSelTanks[TankNetDataHolder.sCurTankIndex].Id);
        }
        /// <summary>
        /// Two message ids are handled and others are ignored. The upgrade refresh recomputes the
        /// evolution bonuses before redrawing the name, power, the six stats that use them and the
        /// button. The property refresh reloads s_Info for a new tank id and runs the full Init.
        /// </summary>
        public void UpdateUI(MessageObject Msg)
        {
            if(Msg.mCmd == (int)ENUM_MobileMessage.EMESSAGE_ID_REFRESH_TOPUPGRADE_DATA)
            {
                FreshEvolutionName();
                SetEvolutionAddValue();
                m_FightingPower.text = (DataTankInfo.s_Info.GetCurTankFightPower() + mEvolutionFightingForce).ToString();
                TankInfoHpFresh();
                TankInfoActtackFresh();
                TankInfoSpeedFresh();
                TankInfoFrontArmFresh();
                TankInfoSideArmFresh();
                TankInfoBackArmFresh();
                DisplayUpgradeButton();
            }
            else if (Msg.mCmd == (int)ENUM_MobileMessage.EMESSAGE_ID_FRESH_TANKPROP)
            {   
                // mObj must be a boxed Int32, or this cast throws InvalidCastException; the same
                // id is then passed to Init as text.
                DataTankInfo.s_Info.Init((Int32)Msg.mObj);
                Init(Msg.mObj.ToString());
		        // Unity's object test also treats a destroyed Transform as false, so the panel is
		        // shown only when the reference is assigned and alive.
		        if (mEvolutionPanelOffset){
		            mEvolutionPanelOffset.gameObject.SetActive(true);
                }
            }
        }

        #region Refresh UI By Cmd

        /// <summary>
        /// Base value from row 0 and a '+' bonus from column 4 only; unlike the refreshes below, it
        /// adds no evolution value.
        /// </summary>
        public void TankInfoHpFresh()
        {
            if (m_XieLiang_UILabel != null)
            {
                m_XieLiang_UILabel.text = DataTankInfo.s_Info.m_OtherValues[0][0] + "";
                if (DataTankInfo.s_Info.m_OtherValues[0][4] != 0)
                {
                    m_XieLiang_UILabel.text += COLOR_GREENADD + DataTankInfo.s_Info.m_OtherValues[0][4];
                }
            }
        }

        /// <summary>
        /// The evolution attack is added only when the column 4 bonus is nonzero. The sum is
        /// rounded with "F0", for example a bonus of 50 plus 12.6 shows "+63".
        /// </summary>
        public void TankInfoActtackFresh()
        {
            if (m_GongJi_UILabel != null)
            {
                m_GongJi_UILabel.text = DataTankInfo.s_Info.m_OtherValues[1][0] + "";
                if (DataTankInfo.s_Info.m_OtherValues[1][4] != 0)
                {
                    if (mEvolutionActtack == 0)
                    {
                        m_GongJi_UILabel.text += COLOR_GREENADD + DataTankInfo.s_Info.m_OtherValues[1][4];
                    }
                    else
                    {
                        m_GongJi_UILabel.text += COLOR_GREENADD +
                            (DataTankInfo.s_Info.m_OtherValues[1][4] + mEvolutionActtack).ToString("F0");
                    }
                }
            }
        }

        /// <summary>
        /// Both the base and the bonus are divided by 1000. For example, 45000 with a bonus of 2000
        /// and an evolution speed of 500 shows "45.00" then "+2.50", followed by the unit. The unit
        /// suffix is appended in every branch.
        /// </summary>
        public void TankInfoSpeedFresh()
        {
            if (m_SuDu_UILabel != null)
            {
                m_SuDu_UILabel.text = (DataTankInfo.s_Info.m_OtherValues[6][0] / 1000.0f).ToString("F2");
                if (DataTankInfo.s_Info.m_OtherValues[6][4] != 0)
                {
                    if (mEvolutionSpeed == 0)
                    {
                        m_SuDu_UILabel.text += COLOR_GREENADD + (DataTankInfo.s_Info.m_OtherValues[6][4] / 1000.0f).ToString("F2") + "[aebbc9][aebbc9]km/h";
                    }
                    else
                    {
                        m_SuDu_UILabel.text += COLOR_GREENADD +
                            ((DataTankInfo.s_Info.m_OtherValues[6][4] / 1000.0f) + (mEvolutionSpeed / 1000.0f)).ToString("F2") + "[aebbc9][aebbc9]km/h";
                    }
                }
                else
                {
                    m_SuDu_UILabel.text += "[aebbc9]km/h";
                }
            }
        }

        /// <summary>
        /// The front, side and back armor refreshes share one pattern: the evolution value for that
        /// side is added to a nonzero column 4 bonus and rounded with "F0". Otherwise the raw bonus
        /// is shown, or nothing when the bonus is zero.
        /// </summary>
        public void TankInfoFrontArmFresh()
        {
            if (m_FangYu_UILabel != null)
            {
                m_FangYu_UILabel.text = DataTankInfo.s_Info.m_OtherValues[2][0] + "";
                if (DataTankInfo.s_Info.m_OtherValues[2][4] != 0)
                {
                    if (mEvolutionFrontArmor == 0)
                    {
                        m_FangYu_UILabel.text += COLOR_GREENADD + DataTankInfo.s_Info.m_OtherValues[2][4];
                    }
                    else
                    {
                        m_FangYu_UILabel.text +=
                            COLOR_GREENADD + (DataTankInfo.s_Info.m_OtherValues[2][4] + mEvolutionFrontArmor).ToString("F0");
                    }
                }
            }
        }

        public void TankInfoSideArmFresh()
        {
            if (m_FangYu2_UILabel != null)
            {
                m_FangYu2_UILabel.text = DataTankInfo.s_Info.m_OtherValues[3][0] + "";
                if (DataTankInfo.s_Info.m_OtherValues[3][4] != 0)
                {
                    if (mEvolutionSideArmor == 0)
                    {
                        m_FangYu2_UILabel.text += COLOR_GREENADD + DataTankInfo.s_Info.m_OtherValues[3][4];
                    }
                    else
                    {
                        m_FangYu2_UILabel.text +=
                            COLOR_GREENADD + (DataTankInfo.s_Info.m_OtherValues[3][4] + mEvolutionSideArmor).ToString("F0");
                    }
                }
            }
        }

        public void TankInfoBackArmFresh()
        {
            if (m_FangYu3_UILabel != null)
            {
                m_FangYu3_UILabel.text = DataTankInfo.s_Info.m_OtherValues[4][0] + "";
                if (DataTankInfo.s_Info.m_OtherValues[4][4] != 0)
                {
                    if (mEvolutionAfterArmor == 0)
                    {
                        m_FangYu3_UILabel.text += COLOR_GREENADD + DataTankInfo.s_Info.m_OtherValues[4][4];
                    }
                    else
                    {
                        m_FangYu3_UILabel.text += COLOR_GREENADD +
                            (DataTankInfo.s_Info.m_OtherValues[4][4] + mEvolutionAfterArmor).ToString("F0");
                    }
                }
            }
        }

        #endregion
    }
}
