/*
 * Hides this object's direct parent on click, using the parent cached in Start.
 */
using UnityEngine;

namespace TankUnity {
	public class TankEvolutionDetailClose : MonoBehaviour {
		private GameObject m_EvolutionPanel;
		// Use this for initialization
		void Start () {
			m_EvolutionPanel = transform.parent.gameObject;
		}
		
		public void OnClick(){
			m_EvolutionPanel.SetActive(false);
		}
	}
}
