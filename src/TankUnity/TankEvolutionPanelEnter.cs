/*
 * On click, hides the research UI and switches to the info panel. It then copies the selected
 * tank's IDs from the OnTankInfoUIRefresh four parents up into DataManager's static fields, along
 * with the derived level, and sends TCM_CHECK_TANK_EVOLUTION with the std ID. TankEvolutionEnter
 * and TankEvolution read those statics.
 */
using UnityEngine;

namespace TankUnity {
	public class TankEvolutionPanelEnter : MonoBehaviour {

		private int m_StdID;
		private string m_ID;
		private OnTankInfoUIRefresh m_OnTankInfoUIRefresh;
		public void OnClick(){
			ResearchUI.sResearchUI.Hiden(0);
			PanelUIController.GetUI().GoToPanelUI(PanelUI.InfoPanelUI_33,true);

			m_OnTankInfoUIRefresh = transform.parent.parent.parent.parent.GetComponent<OnTankInfoUIRefresh>();
			m_StdID=m_OnTankInfoUIRefresh.mCurTankeEvolutionStdID;
			m_ID=m_OnTankInfoUIRefresh.mCurTankeEvolutionID;

			DataManager.CurTankEvolutionId=m_ID;
			DataManager.CurTankEvolutionStdId=(uint)m_StdID;
			DataManager.CurTankEvolutionLevel=DataManager.GetCurTankEvolutionLevel(m_ID);

			DepotMessage.SendGameMessage(PROTO_TANK.Protocol.TCM_CHECK_TANK_EVOLUTION,m_StdID);
		}
	}
}
