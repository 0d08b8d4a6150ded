/*
 * On click, shows m_TankInfoObject and hides m_ResearchObject when they are assigned, then reads
 * tankid from the sibling TankItem and sends it as command 82.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickTankDevelop : MonoBehaviour
	{
		public GameObject m_TankInfoObject;

		public GameObject m_ResearchObject;

		public OnClickTankDevelop()
		{
		}

		private void Start()
		{
		}

		private void OnClick()
		{
			if (this.m_TankInfoObject)
			{
				this.m_TankInfoObject.SetActive(true);
			}
			if (this.m_ResearchObject)
			{
				this.m_ResearchObject.SetActive(false);
			}
			MessageObject messageObject = new MessageObject()
			{
				mType = 1002,
				mCmd = 82
			};
			// This needs a sibling named TankItem under the same parent that carries a
			// UIResearchTank.
			int num = base.transform.parent.FindChild("TankItem").GetComponent<UIResearchTank>().tankid;
			messageObject.mObj = num;
			GameManager.SendMessage(SendType.Send_Game, messageObject);
		}
	}
}
