/*
 * On each focus, wraps the Center/Back child as the cancel widget and also as the only widget of a
 * newly added layer, then focuses the base panel. The component removes itself when joystick
 * support is off.
 */
using UnityEngine;

namespace JoyStick.Function {
    public class MemberResultPanel : JSPanel {
        public MemberResultPanel() {}

        #region INIT
        void Awake() {
            if (!JSHub.sEnableJs) {
                Destroy(this);
                return;
            }
        }
        #endregion

        /// <summary>
        /// No init flag guards this method: every call creates a new button and adds a further
        /// layer.
        /// </summary>
        public override void OnFocus() {
            JSButton button = new JSButton(base.gameObject.transform.FindChild("Center/Back").gameObject);
            button.InitHoverSprite("BTN_Hover1", new Vector3(208f, 76f, 0f), new Vector3(1f, 0f, -5f));
            this.SetCancelWidget(button);
            JSLayer layer = this.AddLayer();
            layer.AddWidget(button);
            base.OnFocus();
        }
    }
}
