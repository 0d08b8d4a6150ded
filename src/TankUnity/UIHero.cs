/*
 * Shows the player's hero panel in battle: name, type, HP bar, damage and heal numbers, equipped
 * parts, VIP mark and strengthening star, plus a timed popup for a crew member's skill. The static
 * instance points to the live panel between Awake and OnDestroy. OnInit sets the baseline HP and
 * fills the icons from the appear data. Later OnHpChanged calls compare the new HP with mCurlast
 * to float a damage or heal number, move the front bar at once and start the back bar trailing.
 * Update steps the back bar 10 HP per frame toward the new value and flashes the bar background
 * red and white while HP is at or below 20%.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 类名： UIHero
/// 描述： Hero头像控件
/// 创建时间：2013-04-10 16:09
/// </summary>
namespace TankUnity
{
	public class UIHero : MonoBehaviour {
		
		private UILabel mName;
		private UILabel mType;

		private UISlider mUislider;
		private UILabel mHp;
		private UISlider mUisliderBg;

        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so it is null whenever no panel exists.
        /// </summary>
        public static UIHero instance = null;

		private UILabel mDamage;
		private UILabel mEffectName;
		private Vector3 mDamageLoc;
		private Vector3 mEffectNameLoc;
		/// <summary>
		/// Pool of effect labels that GetEffectLabel reuses; the template _EffectName is its first
		/// entry.
		/// </summary>
		private List<UILabel> mEffectList = new List<UILabel>();
		private Transform trans;
		private UISprite mIntensifyStar;
		private UISprite mVip;
        public UnitGridUI mGrid;
		//血飘字
		public LabelFather mLabelFather;
		void Start()
		{
            // Places the panel at a fixed spot and scale, resolves widgets, and hides the skill
            // grid until ShowGirdUI shows it.
            transform.localPosition = new Vector3(0, -330f, 0);
            transform.localScale = Vector3.one;
			InitComponent();
			
			if( mGrid )
			{
				mGrid.gameObject.SetActive(false);
			}
		}
        void Awake()
        {
            instance = this;
        }

        void OnDestroy()
        {
            instance = null;
        }
		private void InitComponent()
		{
			// Lookup runs only while mName is unset, so repeat calls are cheap; OnInit and
			// OnHpChanged call it so they work even before Start.
			if(mName == null)
			{
			    trans = transform.FindChild("anchor");
				mName = trans.FindChild("_Name").gameObject.GetComponent<UILabel>();
				mType = trans.FindChild("_Type").gameObject.GetComponent<UILabel>();
				mHp = trans.FindChild("Progress/_Hp").gameObject.GetComponent<UILabel>();
                mUislider = trans.FindChild("Progress/ProgressFore").gameObject.GetComponent<UISlider>();
				mUisliderBg=trans.FindChild("Progress/ProgressBack").gameObject.GetComponent<UISlider>();
				mDamage = trans.FindChild("_Damage").gameObject.GetComponent<UILabel>();
				// Home position of the damage label, to which OnFinished returns it after each
				// float.
				mDamageLoc = mDamage.transform.localPosition;
				
				mEffectName = trans.FindChild("_EffectName").gameObject.GetComponent<UILabel>();
				mEffectNameLoc = mEffectName.transform.localPosition;
				mEffectName.gameObject.SetActive(false);
				mEffectList.Add(mEffectName);

				mVip= trans.FindChild("_vip").gameObject.GetComponent<UISprite>();

				// Clearing first keeps repeat lookups from duplicating icons; Unit_1 to Unit_4 are
				// added below, so the list holds four icons when Tank_Units exists and none
				// otherwise.
				sUnitIcons.Clear();
				Transform sStarTrans = trans.FindChild("Star_UI");
				if(sStarTrans)
				{
					mIntensifyStar = sStarTrans.GetComponent<UISprite>();
				}
				Transform sUnitTrans = trans.FindChild("Unit_Icons/Tank_Units");
				if(sUnitTrans)
				{
					for(int i = 1; i < 5; i++)
					{
						sUnitIcons.Add(sUnitTrans.FindChild("Unit_" + i).GetComponent<UnitIconUI>());
					}
				}

			}
		}
		#region 扣血处理
		//血量 首次，改变，最大
		public void OnHpChanged(int cur , int max)
		{
			InitComponent();
			//记录伤害值
			int damage = mCurlast - cur;
            // The damage above is mCurlast minus cur: 500 to 420 gives 80, shown as -80, while a
            // rise gives a negative value shown as a heal. The trailing bar gets the raw value
            // from before the clamp at zero.
            OnSliderHp(cur, mCurlast, max);
            cur = Mathf.Max(cur, 0);
			mHp.text = cur + "/" + max;
			float f = cur * 1.0f / max;
			mUislider.sliderValue = f;
			mCurlast = cur;

			// Moves the number along the bar by 455 times the fill, e.g. half HP puts it 227.5 to
			// the right of its home.
			mDamage.transform.localPosition = new Vector3(mDamageLoc.x + 455f * mUislider.sliderValue, mDamageLoc.y, mDamageLoc.z);

			//扣血效果
			if(damage > 0)
			{
				mDamage.text = "[ff0500]-" + damage;
				mDamage.gameObject.SetActive(true);
				
				// Floats the number 50 up over one second, after which OnFinished hides it and
				// puts it back.
				TweenPosition ty = TweenPosition.Begin(mDamage.gameObject, 1, mDamage.transform.localPosition + new Vector3(0, 50, 0));  
				ty.onFinished = OnFinished;
			}
			else if(damage < 0)
			{
				// Heal numbers set the label color to green, while damage uses the inline red
				// color code.
				mDamage.color = Color.green;
				mDamage.text = "+" + (-damage) ;
				mDamage.gameObject.SetActive(true);
				
				TweenPosition ty = TweenPosition.Begin(mDamage.gameObject, 1, mDamage.transform.localPosition + new Vector3(0, 50, 0));  
				ty.onFinished = OnFinished;
			}

			//红白闪烁
			if(f <= 0.2f)
			{
				// At or below 20% of max HP, Update flashes the bar background.
				isStart = true;
			}
			else
			{
				isStart = false;
			}
		}
		/// <summary>
		/// Target, moving value and max HP of the trailing back bar.
		/// </summary>
		int mCurHP;
		int mLastCurHP;
		int mMaxCurHP;
		/// <summary>
		/// Arms the trailing back bar with the start and target HP and a step of 10 toward the
		/// target; equal values leave any running slide alone.
		/// </summary>
		private void OnSliderHp(int curHp, int lastCurHp, int maxCurHP)
		{
			if (curHp == lastCurHp)
			{
				return;
			}
			mLastCurHP = lastCurHp;
			if(curHp < mLastCurHP)
			{
				mParmVal = -10;
			}
			else if (curHp > mLastCurHP)
			{
				mParmVal = 10;
			}
			else
			{
				mParmVal = 0;
			}
			mCurHP = curHp;
			mMaxCurHP = maxCurHP;
			isSliderHp = true;
		}
		private void Update()
		{
			if (isSliderHp)
			{
				// For a drop from 100 to 60, the back bar shows 90, then 80, then 70, where the
				// gap of 10 ends the slide and it snaps to the front bar.
				mLastCurHP = mParmVal + mLastCurHP;
				mUisliderBg.sliderValue = mLastCurHP * 1f / mMaxCurHP;
				if (System.Math.Abs(mLastCurHP - mCurHP) <= 10)
				{
					isSliderHp = false;
					mUisliderBg.sliderValue = mUislider.sliderValue;
					// The frame that ends the slide skips the flash logic.
					return;
				}
			}
			//红白闪烁
			if(isStart)
			{
				// The first color swap comes on the 11th frame, then one every 10 frames, since i
				// wraps from 11 to 1.
				i ++;
				if(i > 10)
				{
					i = i % 10;
					if(isRed)
					{
						mUislider.transform.FindChild("Background").GetComponent<UISprite>().color = Color.white;
						isRed = false;
					}
					else
					{
						mUislider.transform.FindChild("Background").GetComponent<UISprite>().color = Color.red;
						isRed = true;
					}
				}
			}
			else
			{
				// Outside the low-HP state the background stays white and the counter resets, so
				// the next flash starts from scratch.
				mUislider.transform.FindChild("Background").GetComponent<UISprite>().color = Color.white;
				i = 0;
			}
		}
		
		/// <summary>
		/// Color at the last swap; it starts true, so the first swap turns the background white.
		/// </summary>
		private bool isRed = true;
		
		//结束
		void OnFinished (UITweener uiTweener)
		{
			mDamage.transform.localPosition = mDamageLoc;
			uiTweener.gameObject.SetActive(false);
		}
		
		#endregion
		
		//初始化
		public void OnInit(string name , string type , int cur , int max ,  PROTO_ARENA_LOGIC.TSM_ARENA_APPEAR data)
		{
			InitComponent();
			mName.text = name;
			mType.text = type;
			mHp.text = cur + "/" + max;
            // Both bars start at the same fill, so no trailing slide shows on init.
            mUislider.sliderValue = cur * 1f / max;
            mUisliderBg.sliderValue = mUislider.sliderValue;
			if(mUislider.sliderValue <= 0.2f)
			{
				isStart = true;
			}
			else
			{
				isStart = false;
			}
			// Sets the baselines for damage and the trailing bar, so the first OnHpChanged
			// measures from cur.
			mCurlast = cur;
			mLastCurHP = cur;
			// Without appear data, the parts, VIP and star keep their earlier state.
			if(data == null)
				return;
			// For the two listed room code versions the part icons are all hidden instead of
			// filled.
			if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.3"))
			{
			int n = sUnitIcons.Count;
				for (int i = 0; i < n; i++)
				{
					sUnitIcons[i].gameObject.SetActive(false);
				}
			}
			else
			{
				this.UnitInit(data.parts, data.SlotCount);
			}

			if (this.mVip)
			{
				TankEnums.HeroVipName(this.mVip, (int)TankNetDataHolder.sVipLv);
			}
			this.IntensifyStar(data);
		}

		//初始化组件
		List<UnitIconUI> sUnitIcons = new List<UnitIconUI>();
		/// <summary>
		/// Walks every icon slot. Slots below SlotCount are first set up as empty frames with the
		/// level-0 background, and slots below the part count get the part's icon and a background
		/// for its level. Every slot at or above the part count is hidden at the end, so only slots
		/// holding a part stay visible.
		/// </summary>
		void UnitInit(List<PROTO_ARENA_LOGIC.TParts> Parts, uint SlotCount)
		{
			int a = sUnitIcons.Count;
			int pc = Parts.Count;
			for (int i = 0; i < a; i++)
			{
				sUnitIcons[i].gameObject.SetActive(true);
				//装备孔格子
				if(i < SlotCount)
				{
					sUnitIcons[i].gameObject.SetActive(true);
					sUnitIcons[i].mBgIcon.gameObject.SetActive(true);
					sUnitIcons[i].mBgIcon.spriteName = TankEnums.PartHeadUIColor(0);
					sUnitIcons[i].mLevel.gameObject.SetActive(false);
					sUnitIcons[i].mLockIcon.gameObject.SetActive(false);
					sUnitIcons[i].mUnitIcon.gameObject.SetActive(false);
				}
				//装备
				if(i < pc)
				{
					sUnitIcons[i].gameObject.SetActive(true);
					sUnitIcons[i].mLevel.gameObject.SetActive(false);
					sUnitIcons[i].mBgIcon.gameObject.SetActive(true);
					sUnitIcons[i].mLockIcon.gameObject.SetActive(false);
					DataPart mDataPart = DataManager.GetDataPartById((int)Parts[i].id);
                    if (mDataPart != null)
                    {
						sUnitIcons[i].mUnitIcon.gameObject.SetActive(true);
                        // The part's mLoc value is the sprite name; an unknown part id leaves the
                        // icon hidden or as it was.
                        sUnitIcons[i].mUnitIcon.spriteName = string.Empty + mDataPart.mLoc;
                    }
					sUnitIcons[i].mBgIcon.spriteName = TankEnums.PartHeadUIColor((int)Parts[i].lv);

				}
				else
				{
					sUnitIcons[i].gameObject.SetActive(false);
				}
			}
		}
		/// <summary>
		/// 强化星
		/// </summary>
		/// <param name="data"></param>
		private void IntensifyStar(PROTO_ARENA_LOGIC.TSM_ARENA_APPEAR data)
		{
			// Integer division by 20 picks the sprite: 0 gives Start0, 40 to 59 give Star2, and so
			// on up to 100 to 119 for Star5; any other non-zero value, such as 19 or 120, gives
			// Star1.
			int star = 20;
			int f = (int)data.IntensifyStar / star;
			if (data.IntensifyStar != 0)
			{
				
				if (f > 1 && f <= 2)
				{
					this.mIntensifyStar.spriteName = "Star2";
				}
				else if (f > 2 && f <= 3)
				{
					this.mIntensifyStar.spriteName = "Star3";
				}
				else if (f > 3 && f <= 4)
				{
					this.mIntensifyStar.spriteName = "Star4";
				}
				else if (f > 4 && f <= 5)
				{
					this.mIntensifyStar.spriteName = "Star5";
				}
				else
				{
					this.mIntensifyStar.spriteName = "Star1";
				}
			}
			else
			{
				this.mIntensifyStar.spriteName = "Start0";
			}
		}
		//重置
		public void OnReset(int cur, int max)
		{
			// Setting the baseline to cur first makes the damage zero and keeps the trailing bar
			// idle, so a reset floats no number.
			mCurlast = cur;
			OnHpChanged(cur , max);
		}
		
		//显示属性
		public void OnShowEffectName(string Name)
		{
			if (mLabelFather)
			{
				mLabelFather.Add(Color.red, Name);
			}
		}
		
		//属性中心 找到可用对象
		private UILabel GetEffectLabel()
		{
			// Returns the first inactive pooled label moved to its home spot; if none is free, it
			// clones the template under the anchor and adds the clone to the pool.
			int d = mEffectList.Count;
			UILabel ui = null;
			for(int i = 0; i < d; i ++)
			{
				ui = mEffectList[i];
				if(!ui.gameObject.activeSelf)
				{
					ui.transform.localPosition = mEffectNameLoc;
					ui.gameObject.SetActive(true);
					return ui;
				}
			}
			GameObject go = UnityEngine.Object.Instantiate(mEffectName.gameObject) as GameObject;
			go.transform.parent = trans;
			go.gameObject.SetActive(true);

			go.transform.localScale = new Vector3(18f, 18f, 1.0f);
			
			go.transform.localPosition = mEffectNameLoc;
			UILabel ui2 = go.GetComponent<UILabel>();
			mEffectList.Add(ui2);
			return ui2;
		}


		public void ShowGirdUI( uint sMemberID,uint sSkillID, uint sSkillLv)
		{

			if( mGrid )
			{
				
				// Members are keyed by id as a string; an unknown id leaves the grid hidden.
				MemberData sMember = (MemberData)DataManager.s_MemberData[sMemberID+""];
				string memberName = string.Empty;
				if(sMember == null)
				{
					return;
				}
				//图标
				mGrid.mIcon.spriteName = "Member"+sMember.m_Icon;
				memberName = sMember.m_Name;
				//大画质
				mGrid.mBg.spriteName = string.Empty + sMember.m_Quality;
				
				
				
				// Skills are keyed as id_level, e.g. skill 7 at level 3 reads "7_3".
				MemberSkillData sMemberSkill = (MemberSkillData)DataManager.s_MemberSkills[sSkillID+"_"+sSkillLv];
				string name = string.Empty;
				if(sMemberSkill!=null)
				{
					name = sMemberSkill.m_Name;
				}
				
				// The grid is shown only when both the member and skill names are found, and a
				// 2-second TweenDelay hides it again through OnTweenDelayFinished.
				if(	!string.IsNullOrEmpty(memberName) &&
				   !string.IsNullOrEmpty(name))
				{
					mGrid.mLevel.text = "[ffffff]"+memberName;
					
					Transform t = mGrid.transform.FindChild("3_SkillLevel");
					if( t != null )
					{
						t.GetComponent<UILabel>().text = "[00ff00]"+name+Str.L("生效");
					}
					
					mGrid.gameObject.SetActive(true);
					
					TweenDelay td = TweenDelay.Begin<TweenDelay>(mGrid.gameObject, 2 );
					
					td.onFinished = OnTweenDelayFinished;
				}
				
				
			}
			
			
		}
		
		private void OnTweenDelayFinished(UITweener ui)
		{
			ui.gameObject.SetActive(false);
		}

        /// <summary>
        ///升级后 刷新
        /// </summary>
        /// <param name="sCurHp"></param>
        /// <param name="sMaxHp"></param>
        public void UpdateMaxHp( int sCurHp,int sMaxHp)
        {

            // Clamps current HP to the new max; OnHpChanged then redraws the bar and floats any
            // change from mCurlast as a number.
            sCurHp = Mathf.Min(sCurHp, sMaxHp);
            mHp.text = sCurHp + "/" + sMaxHp;
            mUislider.sliderValue = sCurHp * 1f / sMaxHp;

            OnHpChanged(sCurHp, sMaxHp);

        }
		/// <summary>
		/// Last HP shown, the base for the next damage number.
		/// </summary>
		private int mCurlast = 0;
		
		private bool isStart = false;
		
		/// <summary>
		/// Frame counter for the red-white flash.
		/// </summary>
		int i = 0;
		bool isSliderHp = false;
		/// <summary>
		/// Per-frame step of the trailing bar: -10, 10 or 0.
		/// </summary>
		private int mParmVal;
	}
}
