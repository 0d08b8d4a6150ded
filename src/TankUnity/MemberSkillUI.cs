/*
 * Holds one skill slot's icon, name and description widgets for member panels to fill.
 */
using UnityEngine;

namespace TankUnity{
	public class MemberSkillUI : MonoBehaviour {
		public UISprite mIcon;
		public UILabel mName;
		public UILabel mDesc;
	}
}
