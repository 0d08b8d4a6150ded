/*
 * Shows item details when one of the prize slots named Props0 to Props13 is clicked. BtnClick
 * finds the slot's index and reads that entry's stditemid from the static roulette message. It
 * then activates the LotteryUI detail panel if it is hidden and refreshes the panel with that id.
 */
using UnityEngine;
using PROTO_ROULETTE;
/*****************************************************/
namespace TankUnity
{
	/// <summary>
	/// 点击物品显示物品详细信息
	/// </summary>
	public class LotteryOnClickPropsInfo : MonoBehaviour
	{
	
		public LotteryOnClickPropsInfo ()
		{
		}
	
		/// <summary>
		/// Must hold the current roulette message before any slot is clicked, because BtnClick
		/// indexes its Items list by slot number.
		/// </summary>
		public static TSM_ROULETTE roulette = null;
		
		void Awake ()
		{
			UIEventListener.Get (this.gameObject).onClick = BtnClick;
		}
	
		void Start ()
		{
			
		}

		void Update ()
		{
			
		}

		/// <summary>
		///  点击显示物品详细信息详细处理器
		/// </summary>
		/// <param name='obj'>
		///	点击物品对象
		/// </param>
		private void BtnClick (GameObject obj)
		{
			if (null == obj) {
				Debug.Log ("**************  LottoryOnClickPropsInfo Click Button Is NULL ***************");
			}
			
			if (!LotteryUI.mLotteryButControl) {
				return;
			}
		
			// The slot index maps straight to roulette.Items[i], so a click on 'Props3' shows
			// Items[3]. Fourteen slot names are checked.
			for (int i=0; i<14; i++) {
				if (obj.name == "Props" + i) {
					string pItemId = roulette.Items [i].stditemid.ToString ();
					if (!LotteryUI.mActivityAwardDetail.gameObject.activeInHierarchy) {
						LotteryUI.mActivityAwardDetail.gameObject.SetActive (true);
					}
					
					LotteryUI.mActivityAwardDetail.Refresh (pItemId);
				}
			}
			
		}
	}
}
