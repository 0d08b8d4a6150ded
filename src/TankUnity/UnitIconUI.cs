/*
 * Holds sprite and label references for a unit icon and has no behaviour of its own.
 */
namespace TankUnity
{
using UnityEngine;
    using MonoBehaviour = UnityEngine.MonoBehaviour;

    public class UnitIconUI : MonoBehaviour
    {
        public UISprite mBgIcon;
        public UISprite mLockIcon;
        public UISprite mUnitIcon;
        public UILabel mLevel;
    }
}
