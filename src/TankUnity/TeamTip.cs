/*
 * Holds the label in which a team tip shows its text.
 */
using UnityEngine;

namespace TankUnity
{
	public class TeamTip : MonoBehaviour {
		public UILabel m_Tip;
	}
}
