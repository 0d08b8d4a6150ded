/*
 * Recruitment panel with three recruit slots, reached through the static mMainUI that Awake sets
 * and OnDestroy clears. Show fills each slot first with its price and discount, then with its
 * free-draw usage, from the member data pool. Hide reopens the members main panel.
 */
using UnityEngine;

namespace TankUnity{
public class MemberZhaoMuMainUI : MonoBehaviour {
	
	public Transform mCenter;
	
	public MemberZhaomuItemUI[] mItemUI = new MemberZhaomuItemUI[3];
	public UIPressed mPressCloseBtn;
	public static MemberZhaoMuMainUI mMainUI;
	bool mIsFirst = true;
	public bool isOpen = false;
	
	void Awake(){
		mMainUI = this;
	}
	
	public void Show(){
		if(mCenter)
			mCenter.gameObject.SetActive(true);
		
		// Slot indices and the close handler are set once, on the first Show, before any slot is
		// filled.
		if(mIsFirst){
			InitFirst();
		}
		MembersDataPool pool = MembersDataPool.Pool();
		if(pool.mRecruitExpenseData != null){
			if(mItemUI[0])
				mItemUI[0].Show(pool.mRecruitExpenseData.Expense_0,pool.mRecruitExpenseData.Discount_0);
			if(mItemUI[1])
				mItemUI[1].Show(pool.mRecruitExpenseData.Expense_1,pool.mRecruitExpenseData.Discount_1);
			if(mItemUI[2])
				mItemUI[2].Show(pool.mRecruitExpenseData.Expense_2,pool.mRecruitExpenseData.Discount_2);
		}
		
		//显示免费抽
		for(int i = 0; i < 3;i++){
			if(pool.mRecuritFreeDatas[i] != null && mItemUI[i]){
				mItemUI[i].Show(pool.mRecuritFreeDatas[i].UsedCount,
					pool.mRecuritFreeDatas[i].MaxCount,
					pool.mRecuritFreeDatas[i].TimeOut);
			}
		}
		
		// Each opening asks the depot for the prices and free counts (type 40, command 3, no payload).
		DepotMessage.SendZhaoMuMsg();
		
		
	}
	
	public void UpdateCDTime(){
		// Cooldowns update only while the panel is visible; slots with no widget or no free data
		// are skipped.
		if(!mCenter.gameObject.activeSelf){
			return;
		}
		var pool = MembersDataPool.Pool();
		var dateFree = pool.mRecuritFreeDatas;
		if(dateFree == null){
			return;
		}
		
		for(int i = 0; i < 3;i++){
			if(mItemUI[i] == null){
				continue;
			}
			
			if(dateFree[i] == null){
				continue;
			}
			
			mItemUI[i].UpdateCD(dateFree[i]);
		}
	}

	public void Hide(){
		if(mCenter)
			mCenter.gameObject.SetActive(false);
		
		if(MembersMainUI.mMainUI){
			MembersMainUI.mMainUI.Show();
		}
	}
	
	void InitFirst(){
		mIsFirst = false;
		for(int i = 0; i < 3;i++){
			mItemUI[i].mIndex = i;
		}
		
		if(mPressCloseBtn){
			mPressCloseBtn.onPress = Hide;
		}
	}
	
	void OnDestroy(){
		mMainUI = null;
	}
	
	void OnEnable(){
		// isOpen follows the component's enabled state, not whether mCenter is visible.
		isOpen = true;
	}
	
	void OnDisable(){
		isOpen = false;
	}
}
}
