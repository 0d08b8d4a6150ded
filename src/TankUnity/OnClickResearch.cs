/*
 * On click, opens the research screen with argument 0 and hides the main UI.
 */
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
    public class OnClickResearch:MonoBehaviour
    {
        void OnClick()
        {
            ResearchUI.sResearchUI.Show(0);
            MainUI.s_MainUI.Hiden();
        }
    }
}
