/*
 * Each click of this object calls Next on GuideController.sGuideController.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickGuideNext : MonoBehaviour
    {

        void OnClick()
        {
            GuideController.sGuideController.Next();
        }
    }
}
