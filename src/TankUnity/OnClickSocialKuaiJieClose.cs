/*
 * Removes the quick chat entry whose id is sId when clicked.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickSocialKuaiJieClose : MonoBehaviour 
	{
		public string sId;

		void OnClick()
		{
			TankNetDataHolder.DeleteSocialKuaiJieChat(sId);
		}
	}
}
