using UnityEngine;

namespace TankUnity
{
	/// <summary>
	/// 活动界面里轮盘页的按钮。选轮盘的按钮（LotteryBtn_Silver、LotteryBtn_Gold、LotteryBtn_Diamond）
	/// 和摇奖界面的一样由 LotteryOnClickButtons 按名字请求；LotteryBtn 开炮。服务器的回复由 LotteryUI 显示。
	/// </summary>
	public class OnClickActivityRoulteet : LotteryOnClickButtons
	{
		void OnClick ()
		{
			if (gameObject.name == "LotteryBtn") {
				StartRoulette ();
			}
		}

		/// <summary>
		/// 开炮（TCM_START）；摇奖界面关着按钮时（转动中）不发。
		/// </summary>
		public void StartRoulette ()
		{
			if (!LotteryUI.mLotteryButControl) {
				return;
			}
			FireButton ();
		}
	}
}
