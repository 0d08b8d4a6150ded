/*
 * Type 0 shows the search friend detail when it exists, type 1 asks that detail to send the add
 * request, and other types do nothing.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickSocialAddFriend : MonoBehaviour 
	{
		public int type;
		
		void OnClick()
		{
			switch(type)
			{
			case 0:
                if (OnSocialFriendUpdate.mSearchFriendDetail)
				{
					OnSocialFriendUpdate.mSearchFriendDetail.gameObject.SetActive(true);
				}
				break;
			case 1:
				OnSocialFriendUpdate.mSearchFriendDetail.SendAddFriend();
				break;
			}
		}
	}
}
