/*
 * On click, wraps mTankId in a sell request and passes it, with a localized confirmation naming
 * mTankName, to DepotMessage.ShowSecondConfirm.
 */
using System;
using UnityEngine;

namespace TankUnity
{
	public class OnClickResearchSellTank : MonoBehaviour
	{
		public string mTankId;

		public string mTankName;

		public OnClickResearchSellTank()
		{
		}

		private void OnClick()
		{
			string str = string.Empty;
			PROTO_TANK.TCM_TANK_SELL tankId = new PROTO_TANK.TCM_TANK_SELL()
			{
				TankId = this.mTankId
			};
			str = Str.L("您确定出售X坦克?", null);
			// The "[ff0000]" markup colors the two appended notes red.
			string str1 = string.Concat(str.Replace("X", this.mTankName), "\n[ff0000]", Str.L("提示:如该坦克有配件,配件将消失", null), "\n", Str.L("提示:如坦克已进阶，材料不予返还", null));
			DepotMessage.ShowSecondConfirm(str1, 17, 35, tankId);
		}
	}
}
