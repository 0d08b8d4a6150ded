/*
 * On click, hides the league panel and shows the main UI again.
 */
using UnityEngine;

namespace TankUnity
{
	public class LeagueOnCloseBtn : MonoBehaviour
	{
		private void Start()
		{
			
		}

        private void Update()
		{
		
		}

        void OnClick()
		{
			LeagueUIPanel.s_LeagueUIPanel.Hiden ();
			MainUI.s_MainUI.Show ();
			//点击任务界面“关闭”按钮的时候开启倒计时
			TaskUIPanel.sTaskUIPanel.SetOtherUIAutoShowCountJian();
		}
	}

}
