/*
 * Holds one rank label plus three icon and value slots.
 */
using UnityEngine;

namespace TankUnity
{
	public class LeagueAwardStep : MonoBehaviour
	{
		public UILabel      m_Rank = null;
		public UISprite[]   m_Icon = new UISprite[3];
		public UILabel[]    m_Value = new UILabel[3];
	}

}
