/*
 * Adds gamepad navigation to a form of text inputs, a checkbox and a login button. Its widgets are
 * built each time the panel gains focus and removed when it loses focus, so repeated focus changes
 * do not stack duplicate widgets.
 */
using UnityEngine;

namespace JoyStick.Login  {
    public class NewUserPanel : JSPanel {
        public NewUserPanel() {
        }

        void Awake() {
            if (!JSHub.sEnableJs) {
                GameObject.Destroy(this);
                return;
            }
        }


        public override void OnFocus() {
            SetCancelWidget(new JSButtonPressed(gameObject.transform.FindChild("Btn-Close").gameObject));

            JSLayer layer = AddLayer();
            // Every UIInput under the panel becomes a text field with the same 300 by 55 hover
            // frame, in GetComponentsInChildren order.
            Component[] inputs = gameObject.GetComponentsInChildren<UIInput>();
            foreach (Component c in inputs) {
                JSTextField jtf = new JSTextField(c.gameObject);
                jtf.InitHoverSprite("BTN_Hover1", new Vector3(300, 55, 0), new Vector3(0, -1, -1));
                layer.AddWidget(jtf);
            }

            JSCheckBox jscb = new JSCheckBox(gameObject.transform.FindChild("Check_Save_Pwd/Checkbox").gameObject);
            jscb.InitHoverSprite("BTN_Hover1", new Vector3(50F, 50F, 0F), new Vector3(0, 0, -1));
            layer.AddWidget(jscb);

            JSButtonPressed jsBtn = new JSButtonPressed(gameObject.GetComponentInChildren<TankUnity.Login.UILogin>().gameObject);
            jsBtn.InitHoverSprite("BTN_Hover1", new Vector3(310F, 98F, 0F), new Vector3(0, 0, -1));
            layer.AddWidget(jsBtn);

            // The base focus handling runs only after the layer is filled.
            base.OnFocus();
            return;
        }

        public override void OnLostFocus() {
            RemoveAllWidget();
            base.OnLostFocus();
        }
    }
}
