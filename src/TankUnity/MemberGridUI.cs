/*
 * Holds references to the sprites and labels of one member card, which MemberItemUI and
 * MemberSelectGrid fill. It has no behaviour of its own.
 */
using UnityEngine;

namespace TankUnity
{
    public class MemberGridUI : MonoBehaviour
    {
        public UISprite mGridBg;
        public UISprite mGridIcon;
        public UISprite mScore;
        public UISprite mType;
        public UILabel mName;
        public UILabel mWork;
        public UILabel mLevel;
        public UILabel mExp;
        public UISprite mSelect;
        public UISprite mSame;
        public int mIndex;
    }
}
