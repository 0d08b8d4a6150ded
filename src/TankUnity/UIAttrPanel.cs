/*
 * Fills a three-label row with a nation-named heading plus current and next values. The labels are
 * found by child name (1_Name, 2_Current, 2_Next) on first access and then cached.
 */
namespace TankUnity
{
    using UnityEngine;
    using Proto;

    /// <summary>
    /// 文字列表
    /// </summary>
    public class UIAttrPanel : MonoBehaviour
    {
        private UILabel mNameLabel;
        private UILabel mCurLabel;
        private UILabel mNextLabel;

        public UILabel MNameLabel
        {
            get
            {
                if (mNameLabel == null)
                {
                    mNameLabel = transform.FindChild("1_Name").GetComponent<UILabel>();
                }
                return mNameLabel;
            }
        }

        public UILabel MCurLabel
        {
            get
            {
                if (mCurLabel == null)
                {
                    mCurLabel = transform.FindChild("2_Current").GetComponent<UILabel>();
                }
                return mCurLabel;
            }
        }
        public UILabel MNextLabel
        {
            get
            {
                if (mNextLabel == null)
                {
                    mNextLabel = transform.FindChild("2_Next").GetComponent<UILabel>();
                }
                return mNextLabel;
            }
        }

        /// <summary>
        /// index selects the entry in TankEnums.StrengthNationName and must lie within that array;
        /// the localized suffix is appended to it, while curText and nextText are shown as given.
        /// </summary>
        public void OnSelectPanel(int index, string curText, string nextText)
        {
            MNameLabel.text = TankEnums.StrengthNationName[index]+Str.L("可获得");
            MCurLabel.text = curText;
            MNextLabel.text = nextText;
        }
    }
}
