/*
 * On each focus, wraps the Back child, found directly under the panel, as both the cancel widget
 * and the only widget of a new layer. The component removes itself in Awake when joystick support
 * is off.
 */
namespace JoyStick.Function {
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class MemberResultPanel2 : JSPanel {
        public MemberResultPanel2() {}
        
        #region INIT
        void Awake() {
            if (!JSHub.sEnableJs) {
                Destroy(this);
                return;
            }
        }
        #endregion

        public override void OnFocus() {
            JSButton button = new JSButton(base.gameObject.transform.FindChild("Back").gameObject);
            button.InitHoverSprite("BTN_Hover1", new Vector3(208f, 76f, 0f), new Vector3(1f, 0f, -5f));
            this.SetCancelWidget(button);
            JSLayer layer = this.AddLayer();
            layer.AddWidget(button);
            base.OnFocus();
        }
    }
}
