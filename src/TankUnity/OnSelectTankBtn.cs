/*
 * Tab button that reports its TankEnums.ON_Type, cast to int, through onSelectedTab on a click or
 * on press-down. It also swaps its child sprite between the "_Down" and "_Up" variants of the
 * sprite's base name. The base name is worked out on first sprite access and cached alongside the
 * sprite.
 */
using System;
namespace TankUnity
{
    using System;
    using UnityEngine;

    /// <summary>
    /// 按照坦克按钮类型来进行添加按钮
    /// </summary>
    public class OnSelectTankBtn : MonoBehaviour
    {
        /// <summary>
        /// 委托
        /// </summary>
        public delegate void OnSelectedTab(int SelectTab);

        public OnSelectedTab onSelectedTab;

        /// <summary>
        /// 坦克按钮的类型
        /// </summary>
        public TankEnums.ON_Type mType;

        public TankEnums.ON_Type Type
        {
            get
            {
                return mType;
            }
            set
            {
                mType = value;
            }
        }

        //--------------------------按钮精灵更换----------------------//
        private UISprite mUISprite;
        private string mPreName;

        /// <summary>
        /// 按钮的点击
        /// </summary>
        private void OnClick()
        {
            // Clicks are dropped while the joystick flag is off.
            if (!JoyStick.JSHub.sEnableJs)
            {
                return;
            }

            onSelectedTab(((int)Type));
        }

        public void OnPress(bool isPressed)
        {
            // Only the press-down edge fires; release is ignored, and this path does not check the
            // joystick flag.
            if (!isPressed)
            {
                return;
            }
            onSelectedTab(((int)Type));
        }

        /// <summary>
        /// 获取按钮精灵
        /// </summary>
        /// <returns></returns>
        private UISprite GetUISprite()
        {
            if (mUISprite == null)
            {
                // Takes the first UISprite among the children and cuts the name at its last
                // underscore, so "tab_Up" gives the prefix "tab"; the sprite name must contain an
                // underscore for Substring to get a valid length.
                mUISprite = transform.GetComponentInChildren<UISprite>();
                int index = mUISprite.spriteName.LastIndexOf("_");
                mPreName = mUISprite.spriteName.Substring(0, index);
            }

            return mUISprite;
        }

        //------------------------接口提供的按钮按下和重置的方法-------------------//
        /// <summary>
        /// 压下
        /// </summary>
        public void Pressed()
        {
            // Going through GetUISprite first ensures mPreName is set before it is concatenated.
            GetUISprite().spriteName = mPreName + "_Down";
        }

        /// <summary>
        /// 抬起
        /// </summary>
        public void OnRestore()
        {
            GetUISprite().spriteName = mPreName + "_Up";
        }
    }
}
