/*
 * Keeps a static flag telling whether the depot object is active. Enabling it shows the main
 * new-player guide screen, and disabling it hides the three guide overlays, each only if its
 * static instance exists.
 */
using UnityEngine;

namespace TankUnity
{
    public class DepotVisibleOrNot : MonoBehaviour
    {
        public static bool isOpen = false;
        void OnEnable()
        {
            isOpen = true;
            if (NewerGuideMainUI.sMainUI)
            {
                NewerGuideMainUI.sMainUI.Show();
            }
        }

        void OnDisable()
        {
            isOpen = false;
            if (NewerGuideUI2.sGuide2)
            {
                NewerGuideUI2.sGuide2.Hide();
            }
            if (NewerGuideUI3.sGuide3)
            {
                NewerGuideUI3.sGuide3.Hide();
            }
            if (NewerGuideUI1.sGuide1)
            {
                NewerGuideUI1.sGuide1.Hide();
            }
        }
    }
}
