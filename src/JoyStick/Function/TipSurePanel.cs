/*
 * Joystick hookup for a confirm dialog. On the first focus it registers OnClickGuideClose as the
 * cancel button type and adds one layer holding the close button and then the sure button, both
 * with the same hover sprite. The isInit flag keeps this to once per component.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class TipSurePanel : JSPanel
    {
        private bool isInit;

        public TipSurePanel()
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
            // The layer is built inside OnFocus, so it already exists when base.OnFocus runs
            // below.
            if (!isInit)
            {
                SetCancelButton(typeof(OnClickGuideClose));

                JSLayer layer = AddLayer();

                JSButton b = new JSButton(gameObject.transform.FindChild("ButtonClose").gameObject);
                b.InitHoverSprite("BTN_Hover1", new Vector3(166, 66, 0), new Vector3(0, 0, -5f));
                layer.AddWidget(b);
                // Sure is added after close, so it comes second in the layer's widget order.
                b = new JSButton(gameObject.transform.FindChild("ButtonSure").gameObject);
                b.InitHoverSprite("BTN_Hover1", new Vector3(166, 66, 0),  new Vector3(0, 0, -5f));
                layer.AddWidget(b); 
                isInit = true;
            }
            base.OnFocus();
        }

        public override void OnEnable()
        {

            base.OnEnable();
        }

        public override void OnDisable()
        {
            base.OnDisable();
        }
    }
}
