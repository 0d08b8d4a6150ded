/*
 * Receives clicks, but its click handler performs no action.
 */
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
	public class OnClickShaixuan : MonoBehaviour
	{
		void OnClick()
		{		
		}
	}
}
