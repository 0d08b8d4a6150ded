/*
 * On click, activates the ActivityAwardDetail on the assigned transform. It then refreshes that
 * detail with the material item ID kept by the TankEvolutionEnter four parents up.
 */
using UnityEngine;

namespace TankUnity {
	public class TankEvolutionDetailPanel : MonoBehaviour {
		public Transform m_EvolutionDetailPanel;
		private ActivityAwardDetail m_ActivityAwardDetail ;
		private string m_ItemID;
		public void OnClick(){
			if (m_EvolutionDetailPanel != null) {
				m_ActivityAwardDetail = m_EvolutionDetailPanel.GetComponent<ActivityAwardDetail>();
				m_ActivityAwardDetail.gameObject.SetActive(true);
				// The ID is the one Line4IconFresh last stored, so it matches the material
				// currently shown on the evolution panel.
				m_ItemID = transform.parent.parent.parent.parent.GetComponent<TankEvolutionEnter>().m_CurEvolutionItemID;
				m_ActivityAwardDetail.Refresh(m_ItemID);
			}
		}
	}
}
