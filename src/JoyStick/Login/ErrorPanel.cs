using System;
using TankUnity;
using JoyStick;

namespace JoyStick.Login
{
    public class ErrorPanel : JSPanel
    {
        public ErrorPanel()
        {

        }
        /// <summary>
        /// Builds one layer with the close button and maps B to the same button, so both A and B
        /// close the error.
        /// </summary>
        void Awake() 
        {
            if (!JSHub.sEnableJs)
            {
                UnityEngine.Object.Destroy(this);
                return;
            }
            JSLayer layer = AddLayer();
            layer.AddButton(typeof(OnCloseRotateControl)).InitHoverSprite("BTN_Hover1", new UnityEngine.Vector3(200, 75), new UnityEngine.Vector3(0, 0, -5));
			SetCancelButton (typeof(OnCloseRotateControl));
        }

        public override void OnFocus()
        {
            base.OnFocus();
        }

        public override void OnLostFocus()
        {
            base.OnLostFocus();
        }
    }
}
