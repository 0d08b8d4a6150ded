/*
 * DeleteLimitTank shows any pending limit-tank deletion text in the error panel, then clears it so
 * it shows only once.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnLimitTankUpdate : MonoBehaviour
	{
		public OnLimitTankUpdate()
		{
		}

		private void DeleteLimitTank()
		{
			if (!string.IsNullOrEmpty(TankNetDataHolder.sSLimitTankDeleteStr))
			{
				PlayerController.ShowErrorPanel(TankNetDataHolder.sSLimitTankDeleteStr, true);
				TankNetDataHolder.sSLimitTankDeleteStr = string.Empty;
			}
		}

		private void Update()
		{
		}
	}
}
