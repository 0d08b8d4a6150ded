/*
 * Holds the icon sprite and value label of one reward slot.
 */
using UnityEngine;

namespace TankUnity
{
	public class LeagueAwardInfo : MonoBehaviour
	{
		public UISprite     m_Icon = null;
		public UILabel      m_Value = null;
	}

}
