/*
 * Backs one cell of a nine-cell grid. A click reports the cell's MIndex through the onSelectedGrid
 * delegate, and Pressed and Restore swap the background sprite to show selection. Child widgets
 * are looked up by child name on first access and then cached, so the object must have children
 * named Label, Level, BFront, BFront_bg and Background. Setting MLevel also rewrites the level
 * label.
 */
namespace TankUnity
{
    using UnityEngine;

    /// <summary>
    /// 九宫格GridButton
    /// </summary>
    public class OnSelectGridBtn : MonoBehaviour
    {
        /// <summary>
        /// Callback signature; it receives the MIndex of the clicked cell.
        /// </summary>
        public delegate void OnSelectedGrid(int selectIndex);
        /// <summary>
        /// While this is unset, OnClick ignores clicks.
        /// </summary>
        public OnSelectedGrid onSelectedGrid;

        /// <summary>
        /// 序列号
        /// </summary>
        public int MIndex { get; set; }

        /// <summary>
        /// 记录强化等级
        /// </summary>
        public uint MId { get; set; }

        /// <summary>
        /// Backing fields for the child widgets, each null until its matching property is first
        /// read.
        /// </summary>
        private UILabel mName;
        private UILabel mLevelLabel;
        private UISprite mIcon;
        private UISprite mBgICon;
        private UISprite mBitBgICon;
        private uint mLevel;
        public uint MLevel
        {
            get
            {
                return mLevel;
            }

            // Writing the level refreshes MLevelLabel at once; for example, 3 shows the localized
            // level caption followed by ": 3".
            set
            {
                mLevel = value;
                MLevelLabel.text = Str.L("当前科技等级") + ": " + mLevel;
            }
        }
      
        public UILabel MNameLabel
        {
            get
            {
                // Resolved once from the "Label" child; later reads reuse the cached reference,
                // and the other widget properties below work the same way.
                if (mName == null)
                {
                    mName = transform.FindChild("Label").GetComponent<UILabel>();
                }
                return mName;
            }
        }
        public UISprite MBitBgICon
        {
            get
            {
                if (mBitBgICon == null)
                {
                    mBitBgICon = transform.FindChild("BFront_bg").GetComponent<UISprite>();
                }
                return mBitBgICon;
            }
        }
        public UILabel MLevelLabel
        {
            get
            {
                if (mLevelLabel == null)
                {
                    mLevelLabel = transform.FindChild("Level").GetComponent<UILabel>();
                }
                return mLevelLabel;
            }
        }

        public UISprite MIConSprite
        {
            get
            {
                if (mIcon == null)
                {
                    mIcon = transform.FindChild("BFront").GetComponent<UISprite>();
                }
                return mIcon;
            }
        }

        public UISprite MBgICon
        {
            get
            {
                if (mBgICon == null)
                {
                    mBgICon = transform.FindChild("Background").GetComponent<UISprite>();
                }
                return mBgICon;
            }
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        public void OnClick()
        {
            // Passes this cell's MIndex to the listener, if one is attached.
            if (onSelectedGrid != null)
            {
                onSelectedGrid(MIndex);
            }
        }

        /// <summary>
        /// 压下Button,设置Button为按下的精灵
        /// </summary>
        public void Pressed()
        {
            // Pressed and Restore only change the background sprite name; the selected state
            // itself is not stored here.
            MBgICon.spriteName = "Select";
        }

        /// <summary>
        /// 补原Button，设置Button为原始精灵
        /// </summary>
        public void Restore()
        {
            MBgICon.spriteName = "btn_Up";
        }
    }
}
