/*
 * Turns the click and activate messages that Unity delivers to this object into calls on delegates
 * that callers assign, so one generic script can serve any button or checkbox.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 按钮的响应：点击时调用 onPress()，以及 onPressEx(本按钮的 Transform)；
    /// 复选框状态变化（NGUI 发的 OnActivate）时调用 onActivate(是否选中)。
    /// </summary>
    public class UIPressed : MonoBehaviour
    {
        public delegate void Pressed();

        public delegate void PressedEx(object obj);

        public delegate void Activate(bool bChecked);

        public Pressed onPress;

        public PressedEx onPressEx;

        public Activate onActivate;

        /// <summary>
        /// Both click delegates run, the plain one first, and a null delegate is simply skipped.
        /// </summary>
        void OnClick()
        {
            if (onPress != null)
            {
                onPress();
            }
            if (onPressEx != null)
            {
                onPressEx(transform);
            }
        }

        void OnActivate(bool bChecked)
        {
            if (onActivate != null)
            {
                onActivate(bChecked);
            }
        }
    }
}
