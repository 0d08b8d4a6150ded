/*
 * Joystick hookup for a strengthen key dialog, built on the first focus. One layer holds the
 * submit button and a second holds the add and subtract buttons, all as JSButtonPressed widgets.
 * The layers are added in that order, so the submit layer comes first, and isInit stops a rebuild
 * on later focuses.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class StrengthenKeyPanel:JSPanel{
        private bool isInit;

        public StrengthenKeyPanel()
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
                SetCancelButton(typeof(OnBtnClose));
                JSLayer layer = AddLayer();
                JSButtonPressed b = new JSButtonPressed(gameObject.transform.FindChild("Context/Button_Submit").gameObject);
                b.InitHoverSprite("BTN_Hover1", new Vector3(176, 68, 0),new Vector3(0, 0, -5f));
                layer.AddWidget(b);

                JSLayer layer2 = AddLayer();
                b = new JSButtonPressed(gameObject.transform.FindChild("Context/Button_Add").gameObject);
                // Add and subtract share one layer and the same 70 by 70 hover size, unlike the
                // larger submit button in its own layer.
                b.InitHoverSprite("BTN_Hover1", new Vector3(70, 70, 0),new Vector3(0, 0, -2f));
                layer2.AddWidget(b);
                b = new JSButtonPressed(gameObject.transform.FindChild("Context/Button_Sub").gameObject);
                b.InitHoverSprite("BTN_Hover1", new Vector3(70, 70, 0), new Vector3(0, 0, -2f));
                layer2.AddWidget(b);
                isInit = true;
                // The panel type is set only after both layers exist, and only on this first
                // build.
                setType(1);
            }
            base.OnFocus();
        }
    }
}
