/*
 * Dismisses the assigned UITip by deactivating its game object on click.
 */
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
	public class OnClickTipCanel : MonoBehaviour
	{
		
		
		
		public UITip m_Tip;
		void OnClick()
		{
			m_Tip.gameObject.SetActive(false);
		}
	}
}
