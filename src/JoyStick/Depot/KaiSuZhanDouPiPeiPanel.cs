/*
 * Handles the popup with a gamepad only through cancel, which is mapped to OnClickPiPeiCancel. The
 * component removes itself when joystick support is off and clears all widgets whenever it loses
 * focus.
 */
using UnityEngine;

/// <summary>
/// KaiSuZhanDouPiPeiPanel.cs
/// 匹配弹框界面
/// </summary>

namespace JoyStick.Depot
{
    public class KaiSuZhanDouPiPeiPanel : JSPanel
    {
        public KaiSuZhanDouPiPeiPanel()
        {

        }

        void Awake()
        {
           if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
        }

        public override void OnFocus()
        {
            SetCancelButton(typeof(TankUnity.OnClickPiPeiCancel));
            base.OnFocus();
        }
        public override void OnLostFocus()
        {
            RemoveAllWidget();
            base.OnLostFocus();
        }
    }
}
