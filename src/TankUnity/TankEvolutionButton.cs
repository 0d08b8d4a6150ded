/*
 * Shows the assigned evolution panel on click, and does nothing when none is assigned.
 */
using UnityEngine;

namespace TankUnity{
	public class TankEvolutionButton : MonoBehaviour {
		public GameObject m_EvolutionPanel;
		public void OnClick(){
			if (m_EvolutionPanel != null) {
				m_EvolutionPanel.SetActive(true);
			}
		}
	}
}
