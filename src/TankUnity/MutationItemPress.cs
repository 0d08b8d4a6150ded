/*
 * A button behaviour that, on click, passes its stored mutation id to onPress when a handler is
 * assigned; otherwise clicks do nothing.
 */
using UnityEngine;

namespace TankUnity
{
    public class MutationItemPress : MonoBehaviour
    {
        public int sMutationStdId;
        public OnPress onPress;
        public delegate void OnPress(int sStdId);
        void OnClick()
        {
            if (onPress != null)
            {
                onPress(sMutationStdId);
            }
        }
    }
}
