/*
 * Holds title, text, cost and rate labels, two press buttons and a part id for a confirmation
 * panel, with no behaviour of its own.
 */
namespace TankUnity
{
using UnityEngine;
    using MonoBehaviour = UnityEngine.MonoBehaviour;

    public class UnitYesOrNoUI : MonoBehaviour
    {
        public UILabel mTitle;
        public UILabel mContext;
        public UILabel mRmb;
        public UILabel mGongXun;
        public UILabel mRate;
        public UIPressed mYesPress;
        public UIPressed mNoPress;
        public int mPartId;
    }
}
