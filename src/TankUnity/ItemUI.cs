/*
 * Sort entry that MemberChooseUI builds per member, holding its list index, quality and selected
 * and new flags.
 */
namespace TankUnity
{
    public class ItemUI
    {
        public int mIndex;
        public int mQuality;
        public bool isSelect;
        public bool isNew;
    }
}
