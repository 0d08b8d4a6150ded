/*
 * On click, opens the members main UI and hides the game's main UI. Nothing happens if the members
 * main UI does not exist.
 */
using UnityEngine;

namespace TankUnity
{
    public class OpenMemberMainUI : MonoBehaviour
    {
        void OnClick()
        {
            if (MembersMainUI.mMainUI)
            {
                MembersMainUI.mMainUI.Show();
                if (MainUI.s_MainUI)
                {
                    MainUI.s_MainUI.Hiden();
                }
            }
        }
    }
}
