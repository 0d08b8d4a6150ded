/*
 * Holds sprite and label references for an item's icon, name, description and attributes.
 */
using UnityEngine;

namespace TankUnity
{
	public class DetailItem : MonoBehaviour 
	{
		public UISprite 		mIcon;
		public UILabel			mName;
		public UILabel			mDesc;
		public UILabel 			mAttrs;
		public UISprite 		mBg;
		public UISprite			mAnimation;
	}
}
