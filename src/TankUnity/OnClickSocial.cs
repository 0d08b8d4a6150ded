/*
 * Opens the social panel through SocialUIPanel.mIns, unless the room code version read at Start
 * matches either of the two listed values, in which case a not-open notice is shown instead.
 */
using UnityEngine;
using System;
using PROTO_CORPS;
using PROTO_PLAYER;
using PROTO_FRIEND;

namespace TankUnity
{
	public class OnClickSocial : MonoBehaviour 
	{
		private bool mOpenFunction = false;
		
		void Start () 
		{
			if (GlobalNetDataHolder.sRoomCodeVersion.Trim ().Equals ("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Trim ().Equals ("v1.0.3")) 
			{
				mOpenFunction = true;
				UISprite _USprite = gameObject.transform.FindChild("Background").gameObject.GetComponent<UISprite>();
				// Only a button whose background sprite is SheJiao is greyed and has its collider
				// turned off; a button with any other sprite stays clickable and shows the notice.
				if (null != _USprite && _USprite.spriteName.Equals("SheJiao")) 
				{
					_USprite.spriteName = "SheJiaoGrey";
					gameObject.GetComponent<BoxCollider>().enabled = false;
					
					UIImageButton _UImage = gameObject.GetComponent<UIImageButton>();
					_UImage.normalSprite = "SheJiaoGrey";
					_UImage.hoverSprite = "SheJiaoGrey";
					_UImage.pressedSprite = "SheJiaoGrey";
					_UImage.disabledSprite = "SheJiaoGrey";
				}
			}
		}
		
		void OnClick()
		{
			if (mOpenFunction) 
			{
				DepotMessage.SendGameMessage((int)UIPanelType.General_Panel_2, Str.L("此功能暂未开放"));
				return;
			}

			SocialUIPanel.mIns.Show();
		}
	}
}
