/*
 * Click relay that reports this object and mFrontFlag to onPress, then flips the flag.
 */
using UnityEngine;

namespace TankUnity
{
    public class UIPressedMe : MonoBehaviour
    {
        public delegate void Pressed(GameObject me, bool flag);

        public Pressed onPress;

        public bool mFrontFlag = true;

        void OnClick()
        {
            if (onPress != null)
            {
                onPress(gameObject, mFrontFlag);
                // The flag is flipped after the call, so the first click reports true and the next
                // one false. Clicks with no handler leave it unchanged.
                mFrontFlag = !mFrontFlag;
            }
        }
    }
}
