/*
 * Flips a record flag on each click and shows the matching sprite; since the flag starts false,
 * the first click shows the open icon.
 */
using UnityEngine;

namespace TankUnity
{
    public class SoeekClose : MonoBehaviour
    {
        public UISprite mIcon;
        bool bCloseRecord = false;
        void OnClick()
        {
            bCloseRecord = !bCloseRecord;
            if(bCloseRecord)
            { 
                mIcon.spriteName = "record_open";
            }
            else
            {
                mIcon.spriteName = "record_close";
            }
        }
    }
}
