/*
 * Click relay that passes its stored skill data and level (-1 unless set) to onPress when a
 * handler is attached.
 */
using UnityEngine;

namespace TankUnity
{
    public class UIPressSkill : MonoBehaviour
    {
        public delegate void OnPress(MemberSkillData mData, int mLv);

        public MemberSkillData mData;

        public OnPress onPress;

        public int mSkillLv = -1;
        void OnClick()
        {
            if (onPress != null)
                onPress(mData, mSkillLv);

        }
    }
}
