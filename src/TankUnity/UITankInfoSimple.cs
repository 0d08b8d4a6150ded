/*
 * Shows the selected tank's stats panel. Init is called from outside; it first recomputes
 * evolution bonuses through EvolutionPropSet, which resets them, copies the evolution data and
 * scales it by each member's percentage text through MemberPropAdd. Init also updates the
 * evolution red point and reports a fight power change for the same tank. It then fills labels and
 * progress bars from DataTankInfo.s_Info.m_OtherValues: labels sum columns 0 and 4 of a row, while
 * bars take those columns as two separate parts. Fight power is drawn as digit sprites, and Update
 * refreshes the limited-time countdown every frame.
 */
using System;
using UnityEngine;
using TankUnity;

namespace TankUnity
{
	//坦克信息面板
	public class UITankInfoSimple : MonoBehaviour
	{
		/// <summary>
		/// These maxima are passed as the third argument of each UIProBar.Init call below.
		/// </summary>
		public	const int FIGHTPOWER_MAX = 9999999; //战斗力最大值
		public	const int HP_MAX =35000;			//坦克生命最大值
		public	const int ATTACK_MAX = 18000;	//坦克攻击力最大值
		public	const int DEFENE_MAX = 40000;		//坦克防御力最大值
		public	const int SPEED_MAX = 65;			//速度最大值
		public	const int FIGHT_COUNT_MAX = 75;	//射速最大值
		public UILabel	m_name_UILabel;         //显示名字
		public UILabel	m_FightPower_UILabel;	//显示战斗力
		public UILabel	m_Defene_UILabel;		//防御力
		public UILabel	m_Attack_UILabel;		//攻击力
		public UILabel	m_Hp_UILabel;			//生命值
		public UILabel	m_Speed_UILabel;		//移动速度
		public UILabel	m_Level;                //坦克等级
		public UISprite m_Type;					//坦克类型
        public UILabel m_FightSpeed;            //射速
        public UILabel m_GoldLabel;             //金币
        public UIProBar m_FightPowerBar = null;
		public UIProBar m_DefeneBar = null;
		public UIProBar m_AttackBar = null;
		public UIProBar m_HpBar = null;
		public UIProBar m_SpeedBar = null;
        public UIProBar m_FightSpeedBar = null;
        public GameObject m_Gold = null;
        public GameObject m_BG = null;
        public GameObject m_InfoButton = null;
        public UILabel m_LimitTime = null;  // 限时：
        public GameObject m_FightPowerPicContainer = null;//战斗力图片
		/// <summary>
		/// These keep the layout as it was in Awake, so Init can grow or restore it from fixed
		/// values instead of adding 15 again on every call.
		/// </summary>
		float m_BgHeight = 0.0f;
		float m_MessageY = 0.0f;
		private int m_MaxCurLevelCount = 0;//坦克进化存档区关卡数量
		private int m_MaxLevelCount = 0;//坦克进化总关卡数量
		public UIProStart m_StartBar;
		public Transform EvolutionRedPoint;//坦克进化红点
		private int m_ILimitTime = 0;

		public GameObject m_FireSpeedTitle = null;

		bool haveRefresh = false;
		/// <summary>
		/// It stays -1 until the first Init, and together with m_lastSelectedTankId it gates the
		/// fight power change message.
		/// </summary>
		private int m_lastFightPower = -1;//上一次的战斗力
		private int m_lastSelectedTankId = -1;
		private int curFightPower = 0;//坦克等级进化战斗力
		private int curFightPowerEvolutionAddValue = 0;
		private float curEvolutionHp = 0;//坦克等级进化血量
		private float curEvolutionAttack = 0;//攻击力
		private float curEvolutionArmorCount = 0;//防护值
		private float curEvolutionSpeed = 0;//速度
		private float curEvolutionFrontArmor = 0;
		private float curEvolutionAfterArmor = 0;
		private float curEvolutionSideArmor = 0;
		
		string m_Str = string.Empty;

		void Awake()
		{
			// m_BG and m_InfoButton must be non-null when Awake runs.
			m_BgHeight = m_BG.gameObject.transform.localScale.y;
			m_MessageY = m_InfoButton.gameObject.transform.localPosition.y;
		}

		// 限时购买倒计时
		void SetCurLimitTankTime()
		{
			// The time is found by matching the selected tank's Id in sTanks; an out-of-range
			// index or no match leaves m_ILimitTime at its previous value.
			if(TankNetDataHolder.sSelTanks != null && TankNetDataHolder.sSelTanks != null 
				&& TankNetDataHolder.sCurTankIndex < TankNetDataHolder.sSelTanks.Count)
			{
				string id = TankNetDataHolder.sSelTanks[TankNetDataHolder.sCurTankIndex].Id;
				for(int i = 0; i < TankNetDataHolder.sTanks.Count; ++i)
				{

					if(TankNetDataHolder.sTanks[i].Id.Equals(id))
					{
						this.m_ILimitTime = Convert.ToInt32(TankNetDataHolder.sTanks[i].ExpirationTime);
						break;
					}
				}
			}

			// A positive time shows the label with a prefix that is looked up once and cached in
			// m_Str. Zero or less hides the label and clears its text, but only when it was
			// showing.
			if(this.m_ILimitTime > 0)
			{
				if(!m_LimitTime.gameObject.activeSelf)
					m_LimitTime.gameObject.SetActive(true);

				if (string.IsNullOrEmpty(this.m_Str))
				{
					this.m_Str = Str.L("限时:");
				}
				m_LimitTime.text = this.m_Str + GameUtil.GetSecondsTimeShow(this.m_ILimitTime);
			}
			else
			{
				if(this.m_LimitTime.gameObject.activeSelf)
				{
					m_LimitTime.gameObject.SetActive(false);
					m_LimitTime.text = string.Empty;
				}
			}
		}

		void Update()
		{
			SetCurLimitTankTime();
		}	

		//更新界面
		void SetTankFightPower(int value)
		{
			// Negative values leave the digits as they were.
			if (value < 0)
			{
				return ;
			}

			string valueStr = value.ToString();

			//获取界面显示数字
			int fChildIndex = m_FightPowerPicContainer.transform.childCount;
			int showIndex = 0;
			float fStartPosX = m_FightPowerPicContainer.transform.position.x;
			float fEndPos = 0.0f;
			// 循环显示战斗力
			for ( int t = 0; t < valueStr.Length; t++ )
			{
				UISprite spperChild = null;
				GameObject objchild = null;

				//坦克战斗力显示数目是否大于界面已有界面数目
				if (t >= fChildIndex || fChildIndex == 0)
				{
					objchild = UnityEngine.Object.Instantiate(ResourceManager.LoadResource<GameObject>("ui/FightPower/FightPower")) as GameObject;
					if (objchild)
					{
						objchild.transform.parent = m_FightPowerPicContainer.transform;
						objchild.transform.localScale = Vector3.one;
						spperChild = objchild.transform.FindChild("FightPower").GetComponent<UISprite>();
					}
				}
				else
				{
					objchild = m_FightPowerPicContainer.transform.GetChild(showIndex).gameObject;
					if ( objchild)
					{
						objchild.SetActive(true);
						spperChild = objchild.transform.FindChild("FightPower").GetComponent<UISprite>();
					}
					showIndex++;
				}
				if (spperChild)
				{
					// Each digit character is used directly as the sprite name.
					spperChild.spriteName = valueStr[t].ToString();
				}

				if(objchild)
				{
					Vector3 vTemp = new Vector3(0,-6,0);
					// Digits are spaced by the sprite's local x scale, starting from the
					// container's world x minus 50. For example, start 0 and scale 20 place the
					// third digit (t = 2) at -10.
					vTemp.x = fStartPosX + t * spperChild.transform.localScale.x - 50;
					objchild.transform.localPosition = vTemp;
				}

				if(t == valueStr.Length - 1)
				{
					fEndPos = objchild.transform.localPosition.x + spperChild.transform.localScale.x;
				}
			}

			// 隐藏剩余的部分
			for ( int t = showIndex; t < fChildIndex; t++ )
			{
				GameObject childTemp = m_FightPowerPicContainer.transform.GetChild(t).gameObject;
				if ( childTemp)
				{
					childTemp.SetActive(false);
				}
			}
		}
		
		//页面初始化
		public	void Init()
		{	
			// Bonuses and curFightPower must be recomputed before the comparison below reads
			// curFightPower.
			EvolutionPropSet();
			EvolutionRedPointDisplay();
			if(TankNetDataHolder.sIsFinishHandleBaseInfo)
			{
				string curId = TankNetDataHolder.sSelTanks[TankNetDataHolder.sCurTankIndex].Id;
				int index = DatasResearch.GetNetTankId(curId);
				// The change message is sent only when the same tank is shown again and the
				// remembered id is positive; switching tanks just records a new baseline. For
				// example, last 1000 and now 1200 sends "[48CB3A]" plus the localized label plus
				// "+200[-]".
				if(index == m_lastSelectedTankId && m_lastSelectedTankId > 0)
				{
					string strContent = string.Empty;
					if(curFightPower > m_lastFightPower)
					{
                        strContent = "[48CB3A]" + Str.L("战斗力") + "+" + (curFightPower - m_lastFightPower) + "[-]";
                        DepotMessage.SendGameMessage(211, strContent);
					}
					else if(curFightPower < m_lastFightPower)
					{
                        strContent = "[FF3333]" + Str.L("战斗力") + "-" + (m_lastFightPower - curFightPower) + "[-]";
                        DepotMessage.SendGameMessage(211, strContent);
					}
				}
				m_lastFightPower = curFightPower;
				m_lastSelectedTankId = index;
			}

			// The first Init records a baseline even when base info has not finished loading, so
			// the next same-tank call compares against it.
			if (!haveRefresh)
			{
				m_lastFightPower = curFightPower;
				haveRefresh = true;
			}

			// 雷神的射速显示为没有
			if(DataTankInfo.s_Info.m_FireType == 2 || DataTankInfo.s_Info.m_FireType == 1)
			{
				m_FireSpeedTitle.gameObject.SetActive(false);
				m_FightSpeed.gameObject.SetActive(false);
				m_FightSpeedBar.gameObject.SetActive(false);
			}
			else
			{
				m_FightSpeedBar.gameObject.SetActive(true);
				m_FightSpeed.gameObject.SetActive(true);
				m_FireSpeedTitle.gameObject.SetActive(true);
			}

			m_Level.text = Str.L("等级") + " " + DataTankInfo.s_Info.m_Level;

			//更改为坦克需要显示的名字
			m_name_UILabel.text = DataTankInfo.s_Info.m_Info_Name;

			int curEvolutionLevel = DataManager.GetCurTankEvolutionLevel(DataTankInfo.s_Info.m_Info_TankId);
			// An evolution level above zero appends the level to the name as a coloured Roman
			// numeral.
			if (curEvolutionLevel > 0 )
			{
				m_name_UILabel.text = DataTankInfo.s_Info.m_Info_Name + "[9a231b]+" + DataManager.GetCurRomanEvolution(curEvolutionLevel) + "[-]";
			}
			//更新显示限时坦克时间位置
			float fLeftNamePos = this.m_name_UILabel.transform.localPosition.x + (this.m_name_UILabel.relativeSize.x * 20) + 5;
			Vector3 vPos = this.m_LimitTime.transform.localPosition;
			vPos.x = fLeftNamePos;
			this.m_LimitTime.transform.localPosition = vPos;

			if (m_FightPower_UILabel != null)
			{
				m_FightPower_UILabel.text = curFightPower.ToString();
			}
			SetTankFightPower(curFightPower);

            // Defence sums columns 0 and 4 of rows 2, 3 and 4; the evolution branch adds
            // curEvolutionArmorCount and rounds with F0.
            m_Defene_UILabel.text = "" + (DataTankInfo.s_Info.m_OtherValues[2][0] + DataTankInfo.s_Info.m_OtherValues[2][4] +
                (DataTankInfo.s_Info.m_OtherValues[3][0] + DataTankInfo.s_Info.m_OtherValues[3][4]) +
                (DataTankInfo.s_Info.m_OtherValues[4][0] + DataTankInfo.s_Info.m_OtherValues[4][4]));

			if(curEvolutionArmorCount > 0)
			{
                m_Defene_UILabel.text = "" + (DataTankInfo.s_Info.m_OtherValues[2][0] + DataTankInfo.s_Info.m_OtherValues[2][4] +
                (DataTankInfo.s_Info.m_OtherValues[3][0] + DataTankInfo.s_Info.m_OtherValues[3][4]) +
                (DataTankInfo.s_Info.m_OtherValues[4][0] + DataTankInfo.s_Info.m_OtherValues[4][4]) + curEvolutionArmorCount).ToString("F0");
			}

            m_Attack_UILabel.text = (DataTankInfo.s_Info.m_OtherValues[1][0] + DataTankInfo.s_Info.m_OtherValues[1][4]) + "";

			//修改坦克进化加成属性修改坦克攻击力
			if(curEvolutionAttack > 0)
			{
                m_Attack_UILabel.text = (DataTankInfo.s_Info.m_OtherValues[1][0] + DataTankInfo.s_Info.m_OtherValues[1][4] + curEvolutionAttack).ToString("F0");
			}

            m_Hp_UILabel.text = (DataTankInfo.s_Info.m_OtherValues[0][0] + DataTankInfo.s_Info.m_OtherValues[0][4]) + "";
            // Speed is shown divided by 1000, so 6500 + 500 gives "7.0".
            m_Speed_UILabel.text = ((DataTankInfo.s_Info.m_OtherValues[6][0] + DataTankInfo.s_Info.m_OtherValues[6][4]) / 1000f).ToString("F1");

			//修改坦克进化加成属性修改坦克移动速度
			if(curEvolutionSpeed > 0)
			{
                m_Speed_UILabel.text = ((DataTankInfo.s_Info.m_OtherValues[6][0] + DataTankInfo.s_Info.m_OtherValues[6][4]) / 1000f + curEvolutionSpeed / 1000f).ToString("F1");
			}
            // Fire speed is 60000 divided by the combined row 7 value, so 1000 gives "60.0".
            m_FightSpeed.text = (60000f / (DataTankInfo.s_Info.m_OtherValues[7][0] + DataTankInfo.s_Info.m_OtherValues[7][4])).ToString("F1");

			if (m_Type != null)
			{
                m_Type.spriteName = DataTankInfo.s_Info.m_Type + "";
			}else
			{
				GameUtil.LogError("UITankInfoSimple.m_Type is NULL", true);
			}

			if (m_FightPowerBar != null)
			{
                m_FightPowerBar.Init((float)curFightPower, 0,(float)FIGHTPOWER_MAX);
			}
			if (m_HpBar != null)
			{
                m_HpBar.Init((float)DataTankInfo.s_Info.m_OtherValues[0][0], (float)DataTankInfo.s_Info.m_OtherValues[0][4], (float)HP_MAX);
			}
			if (m_AttackBar != null)
			{
				m_AttackBar.Init((float)DataTankInfo.s_Info.m_OtherValues[1][0], (float)DataTankInfo.s_Info.m_OtherValues[1][4] + curEvolutionAttack, (float)ATTACK_MAX);
			}
			if (m_DefeneBar != null)
			{
				m_DefeneBar.Init((float)(DataTankInfo.s_Info.m_OtherValues[2][0] + DataTankInfo.s_Info.m_OtherValues[3][0] + DataTankInfo.s_Info.m_OtherValues[4][0])
            , (float)(DataTankInfo.s_Info.m_OtherValues[2][4] + DataTankInfo.s_Info.m_OtherValues[3][4] + DataTankInfo.s_Info.m_OtherValues[4][4] + curEvolutionArmorCount), (float)DEFENE_MAX);
			}
			if (m_SpeedBar != null)
			{m_SpeedBar.Init((float)DataTankInfo.s_Info.m_OtherValues[6][0] / 1000f, ((float)DataTankInfo.s_Info.m_OtherValues[6][4] + curEvolutionSpeed) / 1000f, (float)SPEED_MAX);
			}
			if (m_FightSpeedBar != null)
			{
                // The bar's base is the rate from row 7 column 0 alone, and its extra is the gain
                // from adding column 4, floored at 0. For example, 1000 and -200 give 60 and 15. A
                // positive column 4 lowers the rate and so gives an extra of 0.
                float fTemp1 = 60000f / DataTankInfo.s_Info.m_OtherValues[7][0];
                float f2 = 60000f / (DataTankInfo.s_Info.m_OtherValues[7][4] + DataTankInfo.s_Info.m_OtherValues[7][0]);
                float fTemp2 = f2 - fTemp1;
                if (fTemp2 < 0.0f)
                {
                    fTemp2 = 0.0f;
                }
                m_FightSpeedBar.Init(fTemp1, fTemp2, (float)FIGHT_COUNT_MAX);
			}
			// When row 19 column 0 equals 1, the gold row shows row 20 column 0 divided by 100 as
			// a percentage. The background then grows by 15 and the info button moves down 15 from
			// the Awake values; any other value restores both.
			if (DataTankInfo.s_Info.m_OtherValues[19][0] == 1)
			{
				m_Gold.gameObject.SetActive(true);
                m_GoldLabel.text = "[f4b620]"+DataTankInfo.s_Info.m_OtherValues[20][0]/100+"%";
                Vector3 vTemp = m_BG.gameObject.transform.localScale;
                vTemp.y = m_BgHeight + 15;
                m_BG.gameObject.transform.localScale = vTemp;
                vTemp = m_InfoButton.gameObject.transform.localPosition;
                vTemp.y = m_MessageY - 15;
                m_InfoButton.gameObject.transform.localPosition = vTemp;
                if (DataTankInfo.s_Info.m_FireType == 2 || DataTankInfo.s_Info.m_FireType == 1)
                {
                    Vector3 vGold = m_Gold.gameObject.transform.localPosition;
                    vGold.y = -79.0f;
                    vGold.x = 0;
                    m_Gold.gameObject.transform.localPosition = vGold;
                }
                else
                {
                    Vector3 vGold = m_Gold.gameObject.transform.localPosition;
                    vGold.y = -99.0f;
                    vGold.x = 0;
                    m_Gold.gameObject.transform.localPosition = vGold;
                }
			}
			else
			{
				m_Gold.gameObject.SetActive(false);
                Vector3 vTemp = m_BG.gameObject.transform.localScale;
                vTemp.y = m_BgHeight;
                m_BG.gameObject.transform.localScale = vTemp;
                vTemp = m_InfoButton.gameObject.transform.localPosition;
                vTemp.y = m_MessageY;
                m_InfoButton.gameObject.transform.localPosition = vTemp;
			}

			// The star bar is skipped while the total level count is 0.
			if (m_StartBar != null && DataManager.m_MaxLevelCount != 0)
			{
				m_StartBar.Init(DataManager.m_MaxCurLevelCount,DataManager.m_MaxLevelCount);
			}
		}
		
		//坦克等级进化属性加成
		public void EvolutionPropSet()
		{
			// Every bonus is reset first, so when no evolution data exists only the tank's own
			// fight power remains.
			curFightPower = 0;//等级进化加成的战斗力
			curFightPowerEvolutionAddValue = 0;
			curEvolutionHp = 0;//等级进化加成的生命属性
			curEvolutionAttack = 0;//等级进化加成的坦克攻击量
			curEvolutionArmorCount = 0;//等级进化加成的防护
			curEvolutionSpeed = 0;//等级进化加成的速度属性
			curEvolutionFrontArmor = 0;//等级进化加成的前装甲
			curEvolutionAfterArmor = 0;//等级进化加成的后装甲
			curEvolutionSideArmor = 0;//等级进化加成的侧装甲
			curFightPower = DataTankInfo.s_Info.GetCurTankFightPower();

			DataTankEvolution data = DataManager.GetCurTankEvolutionData();
			if (data != null)
			{
				curFightPowerEvolutionAddValue = data.FightingForce;
				curEvolutionHp = data.mHp;
				curEvolutionAttack = data.mAttack;
				curEvolutionFrontArmor = data.mFrontArmor;
				curEvolutionAfterArmor = data.mAfterArmor;
				curEvolutionSideArmor = data.mSideArmor;
				curEvolutionSpeed = data.mSpeed;
			
				// Only a positive evolution fight power is added.
				if(curFightPowerEvolutionAddValue > 0 )
				{
					curFightPower += curFightPowerEvolutionAddValue;
				}

				//计算成员属性
				for ( int t = 0; t < DataManager.CurUseMember.Length; t++ )
				{
					if (DataManager.CurUseMember[t]!= null)
					{

						MemberPro pData = MembersDataPool.Pool().GetCurMemberPro(DataManager.CurUseMember[t]);
						MemberPropAdd(pData.m_Des2);
					}
				}
				curEvolutionArmorCount = curEvolutionFrontArmor + curEvolutionAfterArmor + curEvolutionSideArmor;
			}
		}

        /// <summary>
        /// Expects text of the form label, '+', number, '%'; the part before '+' must equal one of
        /// the labels, trailing space included, and the number becomes a fraction. Bonuses
        /// compound, so two +10% attack entries turn 100 into 121. Text without '+' throws at
        /// strText0[1], and a non-numeric number makes float.Parse throw.
        /// </summary>
        public void MemberPropAdd(string m_Contents)
		{
			string strHP = "生命值 ";
			string strAttack = "攻击力 ";
			string strSpeed = "移动速度 ";
			string strFrontArmor = "前护甲 ";
			string strSideArmor = "侧护甲 ";
			string strAfterArmor = "后护甲 ";

			string[] strText0 = m_Contents.Split(new char[] {'+'});
			string[] strText1 = strText0[1].Split(new char[] {'%'});
			float fValue;
			if (strText0[0].Equals(strHP))
			{
            }
            else if (strText0[0].Equals(strAttack))
            {
				fValue = float.Parse(strText1[0])/100;
				curEvolutionAttack = curEvolutionAttack + curEvolutionAttack*fValue;
			}
			else if (strText0[0].Equals(strSpeed))
			{
				fValue = float.Parse(strText1[0])/100;
				curEvolutionSpeed = curEvolutionSpeed + curEvolutionSpeed*fValue;
			}
			else if (strText0[0].Equals(strFrontArmor))
			{
				fValue = float.Parse(strText1[0])/100;
				curEvolutionFrontArmor = curEvolutionFrontArmor + curEvolutionFrontArmor * fValue;
			}
			else if (strText0[0].Equals(strSideArmor))
			{
				fValue = float.Parse(strText1[0])/100;
				curEvolutionSideArmor = curEvolutionSideArmor + curEvolutionSideArmor * fValue;
			}
			else if (strText0[0].Equals(strAfterArmor))
			{
				fValue = float.Parse(strText1[0])/100;
				curEvolutionAfterArmor = curEvolutionAfterArmor + curEvolutionAfterArmor * fValue;
			}
		}

		/// <summary>
		/// The red point shows only when the current tank has an evolution and its condition check
		/// passes; otherwise it is hidden.
		/// </summary>
		public void EvolutionRedPointDisplay()
		{
			if(DataManager.GetCurTankEvolution())
			{
				if(DataManager.ChecksTanksEvolutionCondition((int)DataManager.CurTankEvolutionStdId))
				{
					EvolutionRedPoint.gameObject.SetActive(true);
				}
				else
				{
					EvolutionRedPoint.gameObject.SetActive(false);
				}
			}
			else
			{
				EvolutionRedPoint.gameObject.SetActive(false);
			}
		}
	}
}
