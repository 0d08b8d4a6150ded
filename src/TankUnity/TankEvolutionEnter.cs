/*
 * Drives the tank evolution panel, which shows a tank's base stats with evolution bonuses. When a
 * further level exists, it also shows the experience, currency and material that level requires.
 * Each enable, and each TCM_TANK_EVOLUTION update pushed through the observer interface, re-runs
 * DataInit. DataInit reads the current tank from DataManager's static fields and picks one of
 * three layouts. The layout methods rebind the shared m_Next* fields to either Right or Center
 * children, so a layout method always runs before the label-filling method that follows it.
 * ObjInit caches the fixed hierarchy once, before the first DataInit, and the material ID shown
 * last is kept in m_CurEvolutionItemID for other components.
 */
using UnityEngine;
using PROTO_TANK;

namespace TankUnity {
	/// <summary>
	/// Implements IUIUpdate so GameManager can pass messages to UpdateUI while this object is
	/// registered.
	/// </summary>
	public class TankEvolutionEnter : MonoBehaviour,IUIUpdate {

		/// <summary>
		/// Left and Right hold the side-by-side comparison of current and next level. Center holds
		/// the single column used when only one of the two levels has a table row.
		/// </summary>
		private Transform ContentsObj;
		private Transform LeftObj;
		private Transform RightObj;
		private Transform CenterObj;

		/// <summary>
		/// These are stat containers under Left and Right. RightContentsObj is reassigned to
		/// Center's Contents whenever EvolutionLevelDefObjInit runs.
		/// </summary>
		private Transform LeftContentsObj;
		private Transform RightContentsObj;

		/// <summary>
		/// Public, but ObjInit overwrites it with the Contents/TankName label on the first enable.
		/// </summary>
		public UILabel m_TankName;

		/// <summary>
		/// Level captions. m_NextTableLevel points into Right or Center depending on which layout
		/// method ran last.
		/// </summary>
		private UILabel m_CurTableLevel;
		private UILabel m_NextTableLevel;

		/// <summary>
		/// Each stat uses the same five fields: current value and bonus on the left, then next
		/// value, next bonus and an icon that the fill methods show or hide.
		/// </summary>
		private UILabel m_CurHp;
		private UILabel m_CurHpAdd;
		private UILabel m_NextHp;
		private UILabel m_NextHpAdd;
		private Transform m_NextHpAddIcon;
		
		private UILabel m_CurActtack;
		private UILabel m_CurActtackAdd;
		private UILabel m_NextActtack;
		private UILabel m_NextActtackAdd;
		private Transform m_NextActtackAddIcon;

		private UILabel m_CurSpeed;
		private UILabel m_CurSpeedAdd;
		private UILabel m_NextSpeed;
		private UILabel m_NextSpeedAdd;
		private Transform m_NextSpeedAddIcon;

		private UILabel m_CurFrontArmor;
		private UILabel m_CurFrontArmorAdd;
		private UILabel m_NextFrontArmor;
		private UILabel m_NextFrontArmorAdd;
		private Transform m_NextFrontArmorAddIcon;
		
		private UILabel m_CurSideArmor;
		private UILabel m_CurSideArmorAdd;
		private UILabel m_NextSideArmor;
		private UILabel m_NextSideArmorAdd;
		private Transform m_NextSideArmorAddIcon;
		
		private UILabel m_CurAfterArmor;
		private UILabel m_CurAfterArmorAdd;
		private UILabel m_NextAfterArmor;
		private UILabel m_NextAfterArmorAdd;
		private Transform m_NextAfterArmorAddIcon;

		/// <summary>
		/// Requirements area, shown only when a next level exists to pay for.
		/// </summary>
		private Transform BottmObj;
		private Transform Line1Obj;
		private Transform Line2Obj;
		private Transform Line3Obj;
		private Transform Line4Obj;

		private UILabel Line1Table;
		private UILabel Line1Contents;

		private UILabel Line2Table;
		private UILabel Line2Contents;
		private UILabel Line3Table;
		private UILabel Line3Contents;
		private UILabel Line4Table;

		/// <summary>
		/// Material icon and its background, whose sprite names come from the item data table for a
		/// fixed set of item IDs.
		/// </summary>
		private UISprite Line4Icon;
		private UISprite Line4IconBg;

		/// <summary>
		/// Makes ObjInit run once, since the cached transforms stay valid for the object's
		/// lifetime.
		/// </summary>
		private bool isFirstTime = true;
		
		/// <summary>
		/// Evolution table rows for the current and next level. Either is null when the table has
		/// no row for that level, and that null pattern selects the layout in DataInit.
		/// </summary>
		private DataTankEvolution m_CurDataTankEvolution;
		private DataTankEvolution m_NextDataTankEvolution;
		/// <summary>
		/// Base stats of the tank taken from DataManager.s_TankList. Every displayed value starts
		/// from these.
		/// </summary>
		private DataResearchData sm_TankListData;
	
		public string m_CurEvolutionItemID;
		/// <summary>
		/// Scratch value holding one bonus at a time inside DataLableDefInit.
		/// </summary>
		private int CurValue;
		void Awake()
		{
			// The registration is undone in OnDestroy, tying it to this object's lifetime.
			GameManager.RegisterUIUpdateObserver(this);
		}

		void OnDestroy()
		{
			GameManager.UnRegisterUIUpdateObserver(this);
		}

		// Use this for initialization
		void Start () {
		
		}

		/// <summary>
		/// Caches the fixed part of the hierarchy. FindChild returns null for a missing name, so a
		/// renamed child surfaces here as a null reference on the following GetComponent.
		/// </summary>
		void ObjInit()
		{
			ContentsObj=transform.FindChild("Contents");
			LeftObj=ContentsObj.FindChild("Left");
			RightObj=ContentsObj.FindChild("Right");
			CenterObj=ContentsObj.FindChild("Center");
			m_TankName=ContentsObj.FindChild("TankName").GetComponent<UILabel>();

			BottmObj=ContentsObj.FindChild("Bottm");
			Line1Obj=BottmObj.FindChild("Line1");
			Line2Obj=BottmObj.FindChild("Line2");
			Line3Obj=BottmObj.FindChild("Line3");
			Line4Obj=BottmObj.FindChild("Line4");
			Line1Table=Line1Obj.FindChild("Table").GetComponent<UILabel>();
			Line1Contents=Line1Obj.FindChild("Contents").GetComponent<UILabel>();
			Line2Table=Line2Obj.FindChild("Table").GetComponent<UILabel>();
			Line2Contents=Line2Obj.FindChild("Contents").GetComponent<UILabel>();
			Line3Table=Line3Obj.FindChild("Table").GetComponent<UILabel>();
			Line3Contents=Line3Obj.FindChild("Contents").GetComponent<UILabel>();
			Line4Table=Line4Obj.FindChild("Contents").GetComponent<UILabel>();
			Line4Icon=Line4Obj.FindChild("Icon").GetComponent<UISprite>();
			Line4IconBg=Line4Obj.FindChild("Bg").GetComponent<UISprite>();
		}

		// Update is called once per frame
		void Update () {
		
		}
		void OnEnable()
		{
			// The cache is built on the first enable only, but data is refreshed on every enable
			// because DataManager's selected tank may have changed while the panel was hidden.
			if(isFirstTime)
			{
				ObjInit();
				isFirstTime=false;
			}
			DataInit();
		}
		/// <summary>
		/// Looks up table rows for CurTankEvolutionLevel and the level after it, both keyed by the
		/// tank's std ID as a string. Example: at level 2 with rows for 2 and 3, the side-by-side
		/// branch runs. At level 0 with no row for 0 but one for 1, the first branch runs.
		/// </summary>
		public void DataInit()
		{
			int CurLevel=DataManager.CurTankEvolutionLevel;
			int NextLevel=DataManager.CurTankEvolutionLevel+1;
			
			m_CurDataTankEvolution=DataManager.GetDataTankEvolution((DataManager.CurTankEvolutionStdId).ToString(),CurLevel);
			m_NextDataTankEvolution=DataManager.GetDataTankEvolution((DataManager.CurTankEvolutionStdId).ToString(),NextLevel);
			// `as` yields null when the entry is not a DataResearchData, which sends control to
			// the error branch.
			sm_TankListData=DataManager.s_TankList[DataManager.CurTankEvolutionStdId.ToString()] as DataResearchData;
			if(sm_TankListData != null)
			{
				// No current row but a next one: Center alone previews the next level's bonuses,
				// with requirements shown.
				if(m_CurDataTankEvolution == null && m_NextDataTankEvolution != null)
				{
					EvolutionLevelDefObjInit(false);
					DataLableDefInit(NextLevel);
					RequestLableInit();
					BottmObj.gameObject.SetActive(true);
				}
				else if(m_CurDataTankEvolution != null && m_NextDataTankEvolution != null)
				{
					// Rows exist for both levels: Left and Right compare them, with requirements
					// shown.
					EvolutionLevelMoreObjInit();
					DataLableInit(CurLevel,NextLevel);
					RequestLableInit();
					BottmObj.gameObject.SetActive(true);
				}
				else if(m_CurDataTankEvolution != null && m_NextDataTankEvolution == null)
				{
					// A current row with no next row is the top level, so Center shows totals with
					// bonus labels and requirements hidden. When both rows are null, no branch
					// runs and the labels keep their previous text.
					EvolutionLevelDefObjInit(true);
					DataLableDefMaxInit(CurLevel);
					BottmObj.gameObject.SetActive(false);
				}
			}
			else
			{
				// The message prints CurTankEvolutionId, while the lookup above uses
				// CurTankEvolutionStdId.
				Debug.LogError("没有此 DataManager.CurTankEvolutionId = "+DataManager.CurTankEvolutionId);
			}
				
		}
		
		/// <summary>
		/// Binds Cur* to Left and Next* to Right, then shows only those two. The lookups repeat on
		/// each call because EvolutionLevelDefObjInit may have pointed the Next* fields at Center
		/// in between.
		/// </summary>
		public void EvolutionLevelMoreObjInit()
		{
			m_CurTableLevel=LeftObj.FindChild("TableLevel").GetComponent<UILabel>();
			m_NextTableLevel=RightObj.FindChild("TableLevel").GetComponent<UILabel>();
			LeftContentsObj=LeftObj.FindChild("Contents");
			RightContentsObj=RightObj.FindChild("Contents");

			m_CurHp=LeftContentsObj.FindChild("Hp/Value").GetComponent<UILabel>();
			m_CurHpAdd=LeftContentsObj.FindChild("Hp/Add").GetComponent<UILabel>();
			m_NextHp=RightContentsObj.FindChild("Hp/Value").GetComponent<UILabel>();
			m_NextHpAdd=RightContentsObj.FindChild("Hp/Add").GetComponent<UILabel>();
			m_NextHpAddIcon=RightContentsObj.FindChild("Hp/Icon");

			m_CurActtack=LeftContentsObj.FindChild("Acttack/Value").GetComponent<UILabel>();
			m_CurActtackAdd=LeftContentsObj.FindChild("Acttack/Add").GetComponent<UILabel>();
			m_NextActtack=RightContentsObj.FindChild("Acttack/Value").GetComponent<UILabel>();
			m_NextActtackAdd=RightContentsObj.FindChild("Acttack/Add").GetComponent<UILabel>();
			m_NextActtackAddIcon=RightContentsObj.FindChild("Acttack/Icon");

			m_CurSpeed=LeftContentsObj.FindChild("Speed/Value").GetComponent<UILabel>();
			m_CurSpeedAdd=LeftContentsObj.FindChild("Speed/Add").GetComponent<UILabel>();
			m_NextSpeed=RightContentsObj.FindChild("Speed/Value").GetComponent<UILabel>();
			m_NextSpeedAdd=RightContentsObj.FindChild("Speed/Add").GetComponent<UILabel>();
			m_NextSpeedAddIcon=RightContentsObj.FindChild("Speed/Icon");

			m_CurFrontArmor=LeftContentsObj.FindChild("FrontArmor/Value").GetComponent<UILabel>();
			m_CurFrontArmorAdd=LeftContentsObj.FindChild("FrontArmor/Add").GetComponent<UILabel>();
			m_NextFrontArmor=RightContentsObj.FindChild("FrontArmor/Value").GetComponent<UILabel>();
			m_NextFrontArmorAdd=RightContentsObj.FindChild("FrontArmor/Add").GetComponent<UILabel>();
			
			m_NextFrontArmorAddIcon=RightContentsObj.FindChild("FrontArmor/Icon");

			m_CurSideArmor=LeftContentsObj.FindChild("SideArmor/Value").GetComponent<UILabel>();
			m_CurSideArmorAdd=LeftContentsObj.FindChild("SideArmor/Add").GetComponent<UILabel>();
			m_NextSideArmor=RightContentsObj.FindChild("SideArmor/Value").GetComponent<UILabel>();
			m_NextSideArmorAdd=RightContentsObj.FindChild("SideArmor/Add").GetComponent<UILabel>();
			m_NextSideArmorAddIcon=RightContentsObj.FindChild("SideArmor/Icon");

			m_CurAfterArmor=LeftContentsObj.FindChild("AfterArmor/Value").GetComponent<UILabel>();
			m_CurAfterArmorAdd=LeftContentsObj.FindChild("AfterArmor/Add").GetComponent<UILabel>();
			m_NextAfterArmor=RightContentsObj.FindChild("AfterArmor/Value").GetComponent<UILabel>();
			m_NextAfterArmorAdd=RightContentsObj.FindChild("AfterArmor/Add").GetComponent<UILabel>();
			m_NextAfterArmorAddIcon=RightContentsObj.FindChild("AfterArmor/Icon");
			
			LeftObj.gameObject.SetActive(true);
			RightObj.gameObject.SetActive(true);
			CenterObj.gameObject.SetActive(false);
		}

		/// <summary>
		/// The base value is the same on both sides and only the bonus differs. The next bonus gets
		/// the NGUI color tag and its icon only when it is strictly greater than the current bonus.
		/// </summary>
		private void DataLableInit(int mCurLevel,int NextLevel)
		{
			// The name comes from the current row in this layout.
			m_TankName.text=m_CurDataTankEvolution.mName;
			m_CurTableLevel.text=mCurLevel.ToString()+Str.L("阶");
			m_NextTableLevel.text=NextLevel.ToString()+Str.L("阶");

			m_CurHp.text=sm_TankListData.m_HpMax.ToString();
			m_CurHpAdd.text="+"+m_CurDataTankEvolution.mHp.ToString();
			m_NextHp.text=sm_TankListData.m_HpMax.ToString();

			// Example: current mHp 50 and next 80 gives "[ff2d2d]+80[-]" with the icon shown. A
			// next value of 50, or anything lower, gives "+50" with the icon hidden.
			if(m_NextDataTankEvolution.mHp>m_CurDataTankEvolution.mHp)
			{
				m_NextHpAdd.text="[ff2d2d]"+"+"+m_NextDataTankEvolution.mHp+"[-]";
				m_NextHpAddIcon.gameObject.SetActive(true);
			}
			else
			{				
				m_NextHpAdd.text="+"+m_NextDataTankEvolution.mHp.ToString();
				m_NextHpAddIcon.gameObject.SetActive(false);
			}
			
			m_CurActtack.text=sm_TankListData.m_Attack.ToString();
			m_CurActtackAdd.text="+"+m_CurDataTankEvolution.mAttack.ToString();
			m_NextActtack.text=sm_TankListData.m_Attack.ToString();

			// The same comparison is repeated for attack, speed and the three armor values.
			if(m_NextDataTankEvolution.mAttack>m_CurDataTankEvolution.mAttack)
			{
				m_NextActtackAdd.text="[ff2d2d]"+"+"+m_NextDataTankEvolution.mAttack+"[-]";
				m_NextActtackAddIcon.gameObject.SetActive(true);
			}
			else
			{				
				m_NextActtackAdd.text="+"+m_NextDataTankEvolution.mAttack.ToString();
				m_NextActtackAddIcon.gameObject.SetActive(false);
			}

			m_CurSpeed.text=sm_TankListData.m_BodyMoveSpeed.ToString();
			m_CurSpeedAdd.text="+"+m_CurDataTankEvolution.mSpeed.ToString();
			m_NextSpeed.text=sm_TankListData.m_BodyMoveSpeed.ToString();

			if(m_NextDataTankEvolution.mSpeed>m_CurDataTankEvolution.mSpeed)
			{
				m_NextSpeedAdd.text="[ff2d2d]"+"+"+m_NextDataTankEvolution.mSpeed+"[-]";
				m_NextSpeedAddIcon.gameObject.SetActive(true);
			}
			else
			{				
				m_NextSpeedAdd.text="+"+m_NextDataTankEvolution.mSpeed.ToString();
				m_NextSpeedAddIcon.gameObject.SetActive(false);
			}

			m_CurFrontArmor.text=sm_TankListData.m_PreArmor.ToString();
			m_CurFrontArmorAdd.text="+"+m_CurDataTankEvolution.mFrontArmor.ToString();
			m_NextFrontArmor.text=sm_TankListData.m_PreArmor.ToString();

			if(m_NextDataTankEvolution.mFrontArmor>m_CurDataTankEvolution.mFrontArmor)
			{
				m_NextFrontArmorAdd.text="[ff2d2d]"+"+"+m_NextDataTankEvolution.mFrontArmor+"[-]";
				m_NextFrontArmorAddIcon.gameObject.SetActive(true);
			}
			else
			{				
				m_NextFrontArmorAdd.text="+"+m_NextDataTankEvolution.mFrontArmor.ToString();
				m_NextFrontArmorAddIcon.gameObject.SetActive(false);
			}

			
			m_CurSideArmor.text=sm_TankListData.m_SideArmor.ToString();
			m_CurSideArmorAdd.text="+"+m_CurDataTankEvolution.mSideArmor.ToString();
			m_NextSideArmor.text=sm_TankListData.m_SideArmor.ToString();

			if(m_NextDataTankEvolution.mSideArmor>m_CurDataTankEvolution.mSideArmor)
			{
				m_NextSideArmorAdd.text="[ff2d2d]"+"+"+m_NextDataTankEvolution.mSideArmor+"[-]";
				m_NextSideArmorAddIcon.gameObject.SetActive(true);
			}
			else
			{				
				m_NextSideArmorAdd.text="+"+m_NextDataTankEvolution.mSideArmor.ToString();
				m_NextSideArmorAddIcon.gameObject.SetActive(false);
			}

			m_CurAfterArmor.text=sm_TankListData.m_BackArmor.ToString();
			m_CurAfterArmorAdd.text="+"+m_CurDataTankEvolution.mAfterArmor.ToString();
			m_NextAfterArmor.text=sm_TankListData.m_BackArmor.ToString();

			if(m_NextDataTankEvolution.mAfterArmor>m_CurDataTankEvolution.mAfterArmor)
			{
				m_NextAfterArmorAdd.text="[ff2d2d]"+"+"+m_NextDataTankEvolution.mAfterArmor+"[-]";
				m_NextAfterArmorAddIcon.gameObject.SetActive(true);
			}
			else
			{				
				m_NextAfterArmorAdd.text="+"+m_NextDataTankEvolution.mAfterArmor.ToString();
				m_NextAfterArmorAddIcon.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Points every Next* field at Center's children and shows Center alone. With isMaxLevel
		/// true it hides all bonus labels and icons, because DataLableDefMaxInit folds bonuses into
		/// the totals instead.
		/// </summary>
		public void EvolutionLevelDefObjInit(bool isMaxLevel)
		{
			m_NextTableLevel=CenterObj.FindChild("TableLevel").GetComponent<UILabel>();
			RightContentsObj=CenterObj.FindChild("Contents");
			
			m_NextHp=RightContentsObj.FindChild("Hp/Value").GetComponent<UILabel>();
			m_NextHpAdd=RightContentsObj.FindChild("Hp/Add").GetComponent<UILabel>();
			m_NextHpAddIcon=RightContentsObj.FindChild("Hp/Icon");
			
			m_NextActtack=RightContentsObj.FindChild("Acttack/Value").GetComponent<UILabel>();
			m_NextActtackAdd=RightContentsObj.FindChild("Acttack/Add").GetComponent<UILabel>();
			m_NextActtackAddIcon=RightContentsObj.FindChild("Acttack/Icon");
			
			m_NextSpeed=RightContentsObj.FindChild("Speed/Value").GetComponent<UILabel>();
			m_NextSpeedAdd=RightContentsObj.FindChild("Speed/Add").GetComponent<UILabel>();
			m_NextSpeedAddIcon=RightContentsObj.FindChild("Speed/Icon");
			
			m_NextFrontArmor=RightContentsObj.FindChild("FrontArmor/Value").GetComponent<UILabel>();
			m_NextFrontArmorAdd=RightContentsObj.FindChild("FrontArmor/Add").GetComponent<UILabel>();
			m_NextFrontArmorAddIcon=RightContentsObj.FindChild("FrontArmor/Icon");
			
			m_NextSideArmor=RightContentsObj.FindChild("SideArmor/Value").GetComponent<UILabel>();
			m_NextSideArmorAdd=RightContentsObj.FindChild("SideArmor/Add").GetComponent<UILabel>();
			m_NextSideArmorAddIcon=RightContentsObj.FindChild("SideArmor/Icon");
			
			m_NextAfterArmor=RightContentsObj.FindChild("AfterArmor/Value").GetComponent<UILabel>();
			m_NextAfterArmorAdd=RightContentsObj.FindChild("AfterArmor/Add").GetComponent<UILabel>();
			m_NextAfterArmorAddIcon=RightContentsObj.FindChild("AfterArmor/Icon");
			
			LeftObj.gameObject.SetActive(false);
			RightObj.gameObject.SetActive(false);
			CenterObj.gameObject.SetActive(true);
			
			// With isMaxLevel false these are re-shown, undoing a previous top-level display on
			// the same object.
			m_NextHpAdd.transform.gameObject.SetActive(!isMaxLevel);
			m_NextHpAddIcon.transform.gameObject.SetActive(!isMaxLevel);
			m_NextActtackAdd.transform.gameObject.SetActive(!isMaxLevel);
			m_NextActtackAddIcon.transform.gameObject.SetActive(!isMaxLevel);
			m_NextSpeedAdd.transform.gameObject.SetActive(!isMaxLevel);
			m_NextSpeedAddIcon.transform.gameObject.SetActive(!isMaxLevel);
			m_NextFrontArmorAdd.transform.gameObject.SetActive(!isMaxLevel);
			m_NextFrontArmorAddIcon.transform.gameObject.SetActive(!isMaxLevel);
			m_NextSideArmorAdd.transform.gameObject.SetActive(!isMaxLevel);
			m_NextSideArmorAddIcon.transform.gameObject.SetActive(!isMaxLevel);
			m_NextAfterArmorAdd.transform.gameObject.SetActive(!isMaxLevel);
			m_NextAfterArmorAddIcon.transform.gameObject.SetActive(!isMaxLevel);
		}

		/// <summary>
		/// Used when only the next row exists. Each stat shows its base value and that level's
		/// bonus, without a color tag. Example: mAttack 0 gives "+0" with no icon, while mAttack 15
		/// gives "+15" with the icon.
		/// </summary>
		private void DataLableDefInit(int NextLevel)
		{
			// The name comes from the next row because the current row is null in this layout.
			m_TankName.text=m_NextDataTankEvolution.mName;
			m_NextTableLevel.text=NextLevel.ToString()+Str.L("阶");
			
			m_NextHp.text=sm_TankListData.m_HpMax.ToString();
			
			CurValue=m_NextDataTankEvolution.mHp;
			// The icon depends only on a nonzero bonus, since there is no current row to compare
			// against.
			if(CurValue != 0)
			{
				m_NextHpAddIcon.gameObject.SetActive(true);
			}
			else
			{
				m_NextHpAddIcon.gameObject.SetActive(false);
			}
			m_NextHpAdd.text="+"+CurValue.ToString();

			m_NextActtack.text=sm_TankListData.m_Attack.ToString();

			CurValue=m_NextDataTankEvolution.mAttack;
			if(CurValue != 0)
			{
				m_NextActtackAddIcon.gameObject.SetActive(true);
			}
			else
			{
				m_NextActtackAddIcon.gameObject.SetActive(false);
			}
			m_NextActtackAdd.text="+"+CurValue.ToString();

			m_NextSpeed.text=sm_TankListData.m_BodyMoveSpeed.ToString();
		
			CurValue=m_NextDataTankEvolution.mSpeed;
			if(CurValue != 0)
			{
				m_NextSpeedAddIcon.gameObject.SetActive(true);
			}
			else
			{
				m_NextSpeedAddIcon.gameObject.SetActive(false);
			}
			m_NextSpeedAdd.text="+"+CurValue.ToString();
		
			m_NextFrontArmor.text=sm_TankListData.m_PreArmor.ToString();
			
			CurValue=m_NextDataTankEvolution.mFrontArmor;
			if(CurValue != 0)
			{
				m_NextFrontArmorAddIcon.gameObject.SetActive(true);
			}
			else
			{
				m_NextFrontArmorAddIcon.gameObject.SetActive(false);
			}
			m_NextFrontArmorAdd.text="+"+CurValue.ToString();
			
			
			
			m_NextSideArmor.text=sm_TankListData.m_SideArmor.ToString();
			
			CurValue=m_NextDataTankEvolution.mSideArmor;
			if(CurValue != 0)
			{
				m_NextSideArmorAddIcon.gameObject.SetActive(true);
			}
			else
			{
				m_NextSideArmorAddIcon.gameObject.SetActive(false);
			}
			m_NextSideArmorAdd.text="+"+CurValue.ToString();
			
			m_NextAfterArmor.text=sm_TankListData.m_BackArmor.ToString();
			
			CurValue=m_NextDataTankEvolution.mAfterArmor;
			if(CurValue != 0)
			{
				m_NextAfterArmorAddIcon.gameObject.SetActive(true);
			}
			else
			{
				m_NextAfterArmorAddIcon.gameObject.SetActive(false);
			}
			m_NextAfterArmorAdd.text="+"+CurValue.ToString();
		}
		
		/// <summary>
		/// Writes totals into Center's value labels as base stat plus current bonus. Example:
		/// m_HpMax 1000 and mHp 200 show "1200".
		/// </summary>
		private void DataLableDefMaxInit(int mCurLevel)
		{
			m_TankName.text=m_CurDataTankEvolution.mName;
			// The level caption gets a colored suffix after the level number.
			m_NextTableLevel.text=mCurLevel.ToString()+Str.L("阶")+"[9a231b]"+"(满阶)"+"[-]";

			m_NextHp.text=(sm_TankListData.m_HpMax+m_CurDataTankEvolution.mHp).ToString();
			
			m_NextActtack.text=(sm_TankListData.m_Attack+m_CurDataTankEvolution.mAttack).ToString();

			m_NextSpeed.text=(sm_TankListData.m_BodyMoveSpeed+m_CurDataTankEvolution.mSpeed).ToString();
			
			m_NextFrontArmor.text=(sm_TankListData.m_PreArmor+m_CurDataTankEvolution.mFrontArmor).ToString();
			
			m_NextSideArmor.text=(sm_TankListData.m_SideArmor+m_CurDataTankEvolution.mSideArmor).ToString();
			
			m_NextAfterArmor.text=(sm_TankListData.m_BackArmor+m_CurDataTankEvolution.mAfterArmor).ToString();
		}

		/// <summary>
		/// Fills the requirement rows from the next level's row. DataInit calls this only in the
		/// branches where that row is non-null.
		/// </summary>
		private void RequestLableInit()
		{
			uint Ownerhas=0;
			Line1Table.text=Str.L("经验");
			// Experience on hand is m_FunctionRedSprite cast to uint, compared against mExp.
			DisplayRequestLableCondition(Line1Contents,(uint)DepotUIDataUpdate.mIns.m_FunctionRedSprite,m_NextDataTankEvolution.mExp);
			
			// mIsOpenValue picks the currency row: 5 compares m_SiverValue with mGod, 6 compares
			// Meritorious with mAlloy, and any other value compares m_GoldValue with mDamon.
			if(m_NextDataTankEvolution.mIsOpenValue == 5)
			{
				Line2Table.text=Str.L("金币");
				DisplayRequestLableCondition(Line2Contents,DepotUIDataUpdate.mIns.m_SiverValue,m_NextDataTankEvolution.mGod);
			}
			else if(m_NextDataTankEvolution.mIsOpenValue == 6)
			{
				Line2Table.text=Str.L("合金");
				DisplayRequestLableCondition(Line2Contents,TankNetDataHolder.sPlayer.Meritorious,m_NextDataTankEvolution.mAlloy);
			}
			else
			{
				Line2Table.text=Str.L("钻石");
				DisplayRequestLableCondition(Line2Contents,DepotUIDataUpdate.mIns.m_GoldValue,m_NextDataTankEvolution.mDamon);
			}
			
			// The held count of the material item from DepotMessage.GetPacketCurItem is compared
			// with the required mCount.
			Ownerhas=DepotMessage.GetPacketCurItem(m_NextDataTankEvolution.mMaterial);
			DisplayRequestLableCondition(Line4Table,Ownerhas,m_NextDataTankEvolution.mCount);
			
			// Besides setting sprites, these calls record the material ID in m_CurEvolutionItemID.
			Line4IconFresh(m_NextDataTankEvolution.mMaterial);
			Line4IconBgFresh(m_NextDataTankEvolution.mMaterial);
		}

		/// <summary>
		/// Comparing uint with int promotes both to long, so the test holds for any int
		/// requirement. Example: 30 held against 50 needed gives "[9a231b]30[-]/50", and 50 held
		/// gives plain "50/50".
		/// </summary>
		public void DisplayRequestLableCondition(UILabel mCurLable,uint mCurValue,int mConditionValue)
		{
			if( mCurValue < mConditionValue)
			{
				mCurLable.text="[9a231b]"+mCurValue+"[-]"+"/"+mConditionValue;
			}
			else
			{
				mCurLable.text=mCurValue+"/"+mConditionValue;
			}
		}
		
		/// <summary>
		/// Other commands are ignored. TCM_TANK_EVOLUTION redraws the panel from DataManager's
		/// fields as they stand when the message arrives.
		/// </summary>
		public void UpdateUI(MessageObject Msg)
		{
			if(Msg.mCmd == (ushort)Protocol.TCM_TANK_EVOLUTION)
			{
				DataInit();
			}
		}

		/// <summary>
		/// For the nine IDs 8024 to 8032, column 8 of the item's s_ItemData row, parsed as int,
		/// becomes the sprite name. Parsing normalizes text, so "012" gives "12". Any other ID gets
		/// "500", and int.Parse throws on non-numeric text.
		/// </summary>
		public void Line4IconFresh(int ItemID)
		{
			if(ItemID == 8024 ||ItemID == 8027 ||ItemID == 8030 ||ItemID == 8025 ||ItemID == 8028 ||ItemID == 8031 ||ItemID == 8026 ||ItemID == 8029 ||ItemID == 8032)
			{
				string[] mDataStr=(string[])DataManager.s_ItemData[ItemID.ToString()];
				int mIconIndex=int.Parse(mDataStr[8]);
				Line4Icon.spriteName=mIconIndex.ToString();
			}
			else
			{
				Line4Icon.spriteName="500";
			}
			// The ID is stored after the sprite is chosen, for every ID including those outside
			// the listed set.
			m_CurEvolutionItemID=ItemID.ToString();
		}

		/// <summary>
		/// Uses the same ID set as Line4IconFresh. Column 13, parsed as uint and reduced by one,
		/// completes the background name, so "3" gives "QBG2". That is also the fallback used for
		/// every other ID.
		/// </summary>
		public void Line4IconBgFresh(int ItemID)
		{
			if(ItemID == 8024 ||ItemID == 8027 ||ItemID == 8030 ||ItemID == 8025 ||ItemID == 8028 ||ItemID == 8031 ||ItemID == 8026 ||ItemID == 8029 ||ItemID == 8032)
			{
				string[] mDataStr=(string[])DataManager.s_ItemData[ItemID.ToString()];
				uint mIconIndex=uint.Parse(mDataStr[13]);
			
				Line4IconBg.spriteName="QBG"+(mIconIndex-1);
			}
			else
			{
				Line4IconBg.spriteName="QBG2";
			}

		}
    }
}
