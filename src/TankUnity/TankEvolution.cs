/*
 * Builds a tank evolution request for DataManager's current tank ID when clicked. It also builds a
 * confirmation text naming the tank, using the TankName label read on enable, and passes both to
 * DepotMessage.ShowSecondConfirm.
 */
using UnityEngine;

namespace TankUnity{
	public class TankEvolution : MonoBehaviour {
		private string mTankName;
		void OnEnable() {
			// The name comes from a sibling TankName label two levels up. It is re-read on each
			// enable, so it follows whichever tank the panel last showed.
			mTankName = transform.parent.parent.FindChild("TankName").GetComponent<UILabel>().text;
		}

		public void OnClick() {
			PROTO_TANK.TCM_TANK_EVOLUTION ReqEvolutionMsg = new PROTO_TANK.TCM_TANK_EVOLUTION();
			ReqEvolutionMsg.TankId = DataManager.CurTankEvolutionId;

			string ContentsStr = string.Empty;
			
			ContentsStr = Str.L("您确定升阶坦克") + mTankName + "?";
			// Each "X" in the assembled string, including the appended name, is replaced by the
			// tank name before the second line is added.
			ContentsStr = ContentsStr.Replace("X", mTankName) + "\n" + "[ff0000]" + Str.L("提示:坦克升阶后,不能降阶.");
			
			DepotMessage.ShowSecondConfirm(ContentsStr, 18, 35, ReqEvolutionMsg);
		}
	}
}
