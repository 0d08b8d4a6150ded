/*
 * A MonoBehaviour with empty Start and Update methods, so it adds no behaviour.
 */
namespace JoyStick.Depot
{

	using UnityEngine;

	public class DepotRotateTank : MonoBehaviour
	{
		void Start ()
		{
		}

		void Update ()
		{
		}
	}
}
