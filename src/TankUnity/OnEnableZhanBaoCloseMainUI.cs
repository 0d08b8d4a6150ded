/*
 * Declares fields for main-UI objects and an alpha starting at 0, but its enable handler and
 * MainUIEnable perform no action.
 */
using UnityEngine;
using PROTO_TANK;

namespace TankUnity
{
	public class OnEnableZhanBaoCloseMainUI : MonoBehaviour
	{
		private GameObject EnableLeftOffset;
		private GameObject FunPopPanel;
		private GameObject NewChat;
		private GameObject ZhanBaShaEffct;
		public float mAlphe = 0;
		bool mEnable = false;
		void OnEnable()
		{
		}

		private void MainUIEnable()
		{
		}
	}
}
