/*
 * Gives the invite prompt joystick navigation: on first focus it builds one layer with the accept
 * and reject buttons and maps cancel to rejecting, with isInit stopping later focuses from adding
 * the layer again.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class InviteTipPanel : JSPanel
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
            if (!isInit)
            {
                isInit = true;
                JSLayer layer = AddLayer();
                // Accept is added first, so it is the layer's first widget.
                JSButton jsb = layer.AddButton(typeof(OnClickAcceptInvite));
                jsb.InitHoverSprite("BTN_Hover1", new Vector3(170, 76), new Vector3(0, 0, -5));
                jsb = layer.AddButton(typeof(OnClickRejectInvite));
                jsb.InitHoverSprite("BTN_Hover1", new Vector3(170, 76), new Vector3(0, 0, -5));
                SetCancelButton(typeof(OnClickRejectInvite));
            }
            base.OnFocus();
        }
    }
}
