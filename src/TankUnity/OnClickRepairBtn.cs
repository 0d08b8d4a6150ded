/*
 * Each click flips the repair UI between shown and hidden; nothing happens when it is unassigned.
 */
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
	public class OnClickRepairBtn : MonoBehaviour
	{
		public GameObject m_RepairUI;


		void OnClick()
		{
			if (!m_RepairUI)
			{
				return;
			}
			m_RepairUI.SetActive(!m_RepairUI.activeSelf);
		}
	}
}
