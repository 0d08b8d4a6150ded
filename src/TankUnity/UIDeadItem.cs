/*
 * Holds references to one ranking row's background, rank, name, type, damage, kill, dead and star
 * widgets, which UIDead's OnMakeItem fills in.
 */
namespace TankUnity
{
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class UIDeadItem : MonoBehaviour
    {
        public UISprite mBg;
        public UILabel mRank;
        public UILabel mName;
        public UILabel mType;
        public UILabel mDamage;
        public UILabel mKill;
        public UILabel mDead;
        public UISprite mStar;
    }
}
