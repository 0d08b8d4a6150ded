/*
 * Declares an empty team member data type with only a default constructor.
 */
using UnityEngine;
using PROTO_CUSTOMTEAM;

public class TeamMemberData  {
	public TeamMemberData() 
	{
	}
}
