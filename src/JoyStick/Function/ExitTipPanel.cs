/*
 * Gives the exit prompt joystick navigation: on first focus it builds one layer with the
 * confirm-exit and close buttons and maps cancel to closing the panel, with isInit keeping later
 * focuses from adding the layer again.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class ExitTipPanel : JSPanel
    {
        private bool isInit;
        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                DestroyObject(this);
                return;
            }
        }
        public override void OnFocus()
        {
            // isInit is never reset, so the layer is built once per component.
            if (!isInit)
            {
                isInit = true;
                JSLayer layer = AddLayer();
                JSButton jsb = layer.AddButton(typeof(OnClickRealExitOrKick));
                jsb.InitHoverSprite("BTN_Hover1", new Vector3(170, 76), new Vector3(0, 0, -5));
                jsb = layer.AddButton(typeof(OnClickCloseExitPanel));
                jsb.InitHoverSprite("BTN_Hover1", new Vector3(170, 76), new Vector3(0, 0, -5));
                SetCancelButton(typeof(OnClickCloseExitPanel));
            }
            base.OnFocus();
        }

    }
}
