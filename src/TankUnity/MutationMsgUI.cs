using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 变异消息: a message in a colour with its icon and background sprites.
    /// </summary>
    public class MutationMsgUI : MonoBehaviour
    {
        public UILabel mText;
        public UISprite mIcon;
        public UISprite mBg;

        public void Show(string Color, string Text, string IconName, string BgName)
        {
            if (mText == null)
            {
                mText = GetComponentInChildren<UILabel>();
            }
            mText.text = Color + Text;
            if (mIcon != null)
            {
                mIcon.spriteName = IconName;
            }
            if (mBg != null)
            {
                mBg.spriteName = BgName;
            }
        }
    }
}
