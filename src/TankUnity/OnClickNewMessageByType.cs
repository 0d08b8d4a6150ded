/*
 * Reads the configured type on click. The switch has cases for 0 and 1, and neither case does
 * anything.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickNewMessageByType : MonoBehaviour
    {
        public int type;

        void OnClick()
        {
            switch (type)
            {
                case 0:
                    break;
                case 1:
                    break;
            }
        }
    }
}
