/*
 * Pairs a command number with an untyped payload object.
 */
using UnityEngine;
using PROTO_CUSTOMTEAM;
using System.Xml.Serialization;


namespace TankUnity
{
	public class TeamMSG
	{
		public int cmd;
		public object obj;
	}
}
