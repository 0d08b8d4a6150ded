/*
 * Joystick hookup for a strengthen error dialog. On the first focus it adds one layer holding the
 * child named Button, with a hover sprite, and registers OnBtnClose as the cancel button type. The
 * isInit flag stops this from repeating on later focuses.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class StrengthenErrorpanel : JSPanel
    {
        private bool isInit;

        public StrengthenErrorpanel()
        {

        }

        private void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
        }



        public override void OnFocus()
        {
            if (!isInit)
            {
                JSLayer layer = AddLayer();
                JSButton b = new JSButton(gameObject.transform.FindChild("Button").gameObject);
                b.InitHoverSprite("BTN_Hover1", new Vector3(203, 74, 0), new Vector3(0, 0, -5f));
                layer.AddWidget(b);
                SetCancelButton(typeof(OnBtnClose));
                isInit = true;
            }
            base.OnFocus();
        }

        public override void OnLostFocus()
        {
            base.OnLostFocus();
        }

    }
}
