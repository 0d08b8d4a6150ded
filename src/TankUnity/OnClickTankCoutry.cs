/*
 * Handles a research country button. When isCounty is false, the button depends on the room code
 * version: Start hides it for v1.0.1 or v1.0.3. A click then shows message 211 for those versions
 * and otherwise forces coutry to 5. The resulting coutry is saved to PlayerPrefs and then sent as
 * command 76.
 */
using System;
using UnityEngine;

namespace TankUnity
{
	public class OnClickTankCoutry : MonoBehaviour
	{
		public int coutry;

		public int type;

		public bool isCounty;

		public OnClickTankCoutry()
		{
		}

		private void Start()
		{
			if (!this.isCounty)
			{
				if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3"))
				{
					base.gameObject.SetActive(false);
				}
			}
		}

		private void OnClick()
		{
			if (!this.isCounty)
			{
				if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.3"))
				{
					DepotMessage.SendGameMessage(211, Str.L("此功能暂未开放", null));
					return;
				}
				this.coutry = 5;
			}
			PlayerPrefs.SetInt(GlobalConfig.Research_LastTime, this.coutry);
			MessageObject messageObject = new MessageObject()
			{
				mType = 1002,
				mCmd = 76,
				mObj = this.coutry
			};
			GameManager.SendMessage(SendType.Send_Game, messageObject);
		}
	}
}
