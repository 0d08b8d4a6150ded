using UnityEngine;

namespace TankUnity {
	public class TankEvolutionClose : MonoBehaviour {
		private GameObject m_EvolutionPanel;
		// Use this for initialization
		void Start () {
			// The panel to close is the grandparent of this button, so the button must stay two
			// levels below it.
			m_EvolutionPanel = transform.parent.parent.gameObject;
		}

		public void OnClick(){
			m_EvolutionPanel.SetActive(false);
		}
		// Update is called once per frame
		void Update () {
		
		}
	}
}
