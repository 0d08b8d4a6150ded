using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// A yes/no prompt (buttons Btn_Yes and Btn_No under it) with its question in mLabel.
    /// </summary>
    public class PanelYesUI : MonoBehaviour
    {
        public UILabel mLabel;

        void Awake()
        {
            if (mLabel == null)
            {
                mLabel = GetComponentInChildren<UILabel>();
            }
        }
    }
}
