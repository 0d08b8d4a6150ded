/*
 * Start centres this object, places the tip panel, registers its TipPanel as a UI update observer
 * and hides it. Update polls the static s_ShowAess flag. When the flag is set, Update shows the
 * panel and its assess view, then clears the flag so each request shows once.
 */
using UnityEngine;
using ProtoBuf;

namespace TankUnity
{
	public class UITipPanel : MonoBehaviour
	{
		public GameObject mTipPanel;
		public static PROTO_TASK_INFO.TSM_ASSESS s_AssessData;
		public static bool s_ShowAess = false;
		
		void Start()
		{
			if (mTipPanel == null)
			{
				return;
			}

			this.transform.localPosition = Vector3.zero;
			mTipPanel.transform.localPosition = new Vector3(0f,160f,-500f);
			TipPanel tipView = mTipPanel.GetComponent<TipPanel>();
			if (tipView != null)
			{
				GameManager.Instance().GetUIManager().RegisterUIUpdateObserver(tipView);
			}
			mTipPanel.SetActive(false);
		}

		void Update()
		{
			if ( s_ShowAess )
			{
				mTipPanel.SetActive(true);
				TipPanel tipView = mTipPanel.GetComponent<TipPanel>();
				tipView.ShowAccess();
				s_ShowAess = false ;
			}
		}
	}
}
