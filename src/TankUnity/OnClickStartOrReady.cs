/*
 * Runs the team panel's start, ready or unready action chosen by m_Index (0, 1 or 2); other values
 * do nothing.
 */
using UnityEngine;
namespace TankUnity
{
	public class OnClickStartOrReady : MonoBehaviour {
		public int m_Index;
		void OnClick()
		{
			switch(m_Index)
			{
			case 0:
				TeamUIPanel.s_TeamUIPanel.SendStartGameMsg();
				break;
			case 1:
				// A non-leader may ready only with a tank level from one below the leader's up to
				// the leader's: with the leader at 5, levels 4 and 5 pass, while 6 and 3 show a
				// tip and send nothing.
				if(!TeamUIPanel.s_isTeamLeader && TeamUIPanel.s_LeaderTank != null)
				{
					if(TeamUIPanel.s_MyTank.m_TankLevel > TeamUIPanel.s_LeaderTank.m_TankLevel)
					{
						string tmpStr = "当前选择的坦克等级高于队长的坦克，请重新选择.";
						tmpStr = Str.L(tmpStr);
						DepotMessage.SendGameMessage((int)CltToCltMsg.CLTMSG_TEAM_TIP, tmpStr);
						return;
					}
					else if(TeamUIPanel.s_MyTank.m_TankLevel < TeamUIPanel.s_LeaderTank.m_TankLevel - 1)
					{
						string tmpStr = "当前选择的坦克等级远低于队长的坦克，请重新选择.";
						tmpStr = Str.L(tmpStr);
						DepotMessage.SendGameMessage((int)CltToCltMsg.CLTMSG_TEAM_TIP, tmpStr);
						return;
					}
				}
				TeamUIPanel.s_TeamUIPanel.SendReadyMsg(true);
				break;
			case 2:
				TeamUIPanel.s_TeamUIPanel.SendReadyMsg(false);
				break;
			}
		}
	}
}
