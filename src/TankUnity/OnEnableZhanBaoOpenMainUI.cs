/*
 * Restores the main UI on click or through SetObjectAlphe. MainUIEnable sets ZhanBaShaEffct active
 * according to mEnable when it exists, and shows NewerGuideMainUI's static instance when there is
 * one.
 */
using UnityEngine;
using PROTO_TANK;

namespace TankUnity
{
	//当战报界面关闭的时候，主动调用
	public class OnEnableZhanBaoOpenMainUI : MonoBehaviour
	{
		public GameObject EnableObject;
		private GameObject EnableLeftOffset;
		private GameObject FunPopPanel;
		private GameObject NewChat;
		private GameObject ZhanBaShaEffct;
		private GameObject MemberQuick;
		public float mAlphe = 1;
		bool mEnable = true;
		void OnClick()
		{
			MainUIEnable();
		}
		//UI 还原
		private void MainUIEnable()
		{
			if (ZhanBaShaEffct)
			{
				ZhanBaShaEffct.SetActive(mEnable);
			}
			if (NewerGuideMainUI.sMainUI)
			{
				NewerGuideMainUI.sMainUI.Show();
			}
		}

		/// <summary>
		/// Stores the given alpha and then runs the same restore as a click.
		/// </summary>
		public void SetObjectAlphe(float fAlphe)
		{
			mAlphe = fAlphe;
			MainUIEnable();
			Debug.Log("SetObjectAlphe");
		}
	}
}
