/*
 * Closes the player info panel that is this button's parent and hands joystick focus back to the
 * view that opened it.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickCloseSocialRoleInfoDetail : MonoBehaviour 
	{
		void OnClick()
		{
			transform.parent.gameObject.SetActive (false);
			// If the SeePlayerInfo flag is clear, the senior players list gets focus back through
			// a lost-then-regained cycle. If the flag is set, it is cleared and the league panel
			// and ranking views are re-enabled instead.
			if (!JoyStick.Depot.League.SeePlayerInfo.mSeePlayerInfoControl)
			{
				if (null != JoyStick.Depot.League.SeniorPlayers.mSeniorPlayers) 
				{
					JoyStick.Depot.League.SeniorPlayers.mSeniorPlayers.OnLostFocus();
					JoyStick.Depot.League.SeniorPlayers.mSeniorPlayers.OnFocus ();
				}
			}
			else
			{
				JoyStick.Depot.League.SeePlayerInfo.mSeePlayerInfoControl = false;
                if (null != JoyStick.Depot.League.MyLeaguePanel.mMyLeaguePanel)
				{
                    JoyStick.Depot.League.MyLeaguePanel.mMyLeaguePanel.mOnFocus = true;
                    JoyStick.Depot.League.MyLeaguePanel.mMyLeaguePanel.OnEnable ();
				}

                if (null != JoyStick.Depot.League.MyRanking.mMyRanking) 
				{
                    JoyStick.Depot.League.MyRanking.mMyRanking.OnEnable();
                    JoyStick.Depot.League.MyRanking.mMyRanking.OnFocus();
				}
			}
		}
	}
}
