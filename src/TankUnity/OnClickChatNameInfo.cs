/*
 * Holds a public NameInfo and has no behaviour of its own.
 */
using JoyStick.Depot.Chat;
using UnityEngine;

namespace TankUnity
{
public class OnClickChatNameInfo : MonoBehaviour
{
		public NameInfo info;
}
}
