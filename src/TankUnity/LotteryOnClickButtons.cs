/*
 * Turns clicks on the lottery (treasure box) screen's buttons into roulette requests. Awake hooks
 * BtnClick to this object's click, and BtnClick dispatches on the clicked object's name. Each
 * handler builds a request body, wraps it in a MessageObject tagged REQUEST_DEPOT with the
 * matching RouletteCmd code, and passes it to GameManager.SendMessage on the depot channel. Clicks
 * are ignored while the static LotteryUI.mLotteryButControl flag is false. The refresh handler
 * also copies the player's current silver and gold into LotteryUI and raises its money-update
 * flag.
 */
using UnityEngine;
using PROTO_ROULETTE;

using System.Collections.Generic;
/*****************************************************/
namespace TankUnity
{
	/// <summary>
	/// 摇奖界面，可点击按钮的控制类。(宝箱界面)
	/// </summary>
	public class LotteryOnClickButtons : MonoBehaviour
	{
		
		public LotteryOnClickButtons ()
		{
		}
		
		private static Dictionary<string, int> dz;		// 位置字典
		void Awake ()
		{
			//  按钮事件。
			UIEventListener.Get (this.gameObject).onClick = BtnClick;
		}
		
		void Start ()
		{
		}
		
		void Update ()
		{
		}

		/// <summary>
		/// 按钮点击处理事件。
		/// </summary>
		/// <param name='obj'>
		/// 游戏按钮。
		/// </param>
		public void BtnClick (GameObject obj)
		{
			if (null == obj) {
				Debug.Log ("************  LotteryOnClickButtons Click Button Is NULL ***********");
			}
			
			// LotteryUI gates all button input here, so while the flag is false the click is
			// dropped before any request is built.
			if (!LotteryUI.mLotteryButControl) {
				return;	
			}

			// Dispatch is by GameObject name, so renaming a button in the scene disconnects it.
			// Names not listed fall through with no effect.
			switch (obj.name) {
			case "LotteryBtn_Silver":
				// The three box buttons all send TCMD_ROULETTE and differ only in the
				// ERouletteType placed in the request.
				SetLotteryBtnType (ERouletteType.ERouletteType_Silver);
			break;
			case "LotteryBtn_Gold":
				SetLotteryBtnType (ERouletteType.ERouletteType_Gold);
			break;
			case "LotteryBtn_Diamond":
				SetLotteryBtnType (ERouletteType.ERouletteType_Diamond);
			break;
			case "FireButton":
				FireButton ();
			break;
			case "BurstsButton":
				BurstsButton ();
			break;
			case "UpdateButton":
				UpdateButton ();
			break;
			}
		}

		/// <summary>
		/// 刷新点击事件。
		/// </summary>
		void UpdateButton ()
		{
			// 刷新请求消息。
			TCM_REFRESH req = new TCM_REFRESH ();
			MessageObject msg = new MessageObject ();
			msg.mType = MessageType.REQUEST_DEPOT;
			msg.mCmd = (ushort)PROTO_ROULETTE.RouletteCmd.TCMD_REFRESH;
			msg.mObj = req;
			GameManager.SendMessage (SendType.Send_Depot, msg);
			
			// 钱修改。
			LotteryUI.mCurSilver = TankNetDataHolder.sPlayer.Silver;
			LotteryUI.mCurGold = TankNetDataHolder.sGold;
			LotteryUI.mUpdateMoney = true;
		}
		
		/// <summary>
		/// 一键开启事件。
		/// </summary>
		void BurstsButton ()
		{
			// Sends an empty TCM_START10 under TCMD_START10. FireButton below follows the same
			// flow with TCM_START and TCMD_START.
			TCM_START10 req = new TCM_START10 ();
			MessageObject msg = new MessageObject ();
			msg.mType = MessageType.REQUEST_DEPOT;
			msg.mCmd = (ushort)PROTO_ROULETTE.RouletteCmd.TCMD_START10;
			msg.mObj = req;
			GameManager.SendMessage (SendType.Send_Depot, msg);
		}
		
		protected void FireButton ()
		{
			TCM_START req = new TCM_START ();
			MessageObject msg = new MessageObject ();
			msg.mType = MessageType.REQUEST_DEPOT;
			msg.mCmd = (ushort)PROTO_ROULETTE.RouletteCmd.TCMD_START;
			msg.mObj = req;
			GameManager.SendMessage (SendType.Send_Depot, msg);
		}
		
		/// <summary>
		/// 设置宝箱类型。
		/// </summary>
		/// <param name='type'>
		/// 宝箱类型
		/// </param>
		void SetLotteryBtnType (ERouletteType type)
		{
			TCM_ROULETTE req = new TCM_ROULETTE ();
			req.etype = type;
			MessageObject msg = new MessageObject ();
			msg.mType = MessageType.REQUEST_DEPOT;
			msg.mCmd = (ushort)PROTO_ROULETTE.RouletteCmd.TCMD_ROULETTE;
			msg.mObj = req;
			GameManager.SendMessage (SendType.Send_Depot, msg);
		}
	}

}
