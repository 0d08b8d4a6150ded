/*
 * Switches the local social search view to tab mType and asks the room server for a
 * TCM_FRIEND_UPDATE of the same type.
 */
using UnityEngine;
using ProtoBuf;
using PROTO_FRIEND;

namespace TankUnity
{
	public class OnClickSocialFriend : MonoBehaviour 
	{
		public int mType;

		void OnClick()
		{
			DepotMessage.SendGameMessage((int)(UIPanelType.Social_Search), mType);

			TCM_FRIEND_UPDATE tcmUpdate = new TCM_FRIEND_UPDATE();
			// Convert.ToUInt32 throws OverflowException for a negative mType.
			tcmUpdate.eType = System.Convert.ToUInt32(mType);
			DepotMessage.SendRoomMessage((int)(enFriendMessageType.TCM_FRIEND_UPDATE), (int)(eGameMessageType.PROTO_TYPE_FRIEND), tcmUpdate);
		}
	}
}
