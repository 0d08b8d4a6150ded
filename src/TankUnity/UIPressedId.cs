/*
 * Click relay that flips mFlag and reports it, together with mIndex, to onPress and onCheck.
 */
using UnityEngine;

namespace TankUnity
{
    public class UIPressedId : MonoBehaviour
    {
        public delegate void Pressed(int mIndex, bool mFlag);

        public delegate void Checked(int mIndex, bool mFlag);

        public Pressed onPress;

        public Checked onCheck;

        public int mIndex;

        public bool mFlag;

        public bool mAddPast;

        void OnClick()
        {
            if (onPress != null)
            {
                mFlag = !mFlag;
                onPress(mIndex, mFlag);
            }
            // With both handlers set, mFlag flips twice. Starting from false, onPress gets true,
            // onCheck gets false, and mFlag ends as false.
            if (onCheck != null)
            {
                mFlag = !mFlag;
                onCheck(mIndex, mFlag);
            }

        }
    }
}
