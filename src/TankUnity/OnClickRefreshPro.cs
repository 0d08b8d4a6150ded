/*
 * Click handler that picks a static flag by Type, s_MemberUpdated for 0 and s_StrenUpdated for 1,
 * and returns early when that flag is set.
 */
using System;
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
	public class OnClickRefreshPro : MonoBehaviour
	{
		public int Type;
		public static bool s_MemberUpdated = false;
		public static bool s_StrenUpdated;
		void OnClick()
		{
			if (Type == 0)
			{
				if (s_MemberUpdated == true)
				{
					return;
				}
				
			}
			if (Type == 1)
			{
				if (s_StrenUpdated == true)
				{
					return;
				}
				
			}
			
		}
	}
}
