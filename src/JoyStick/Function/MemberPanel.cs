/*
 * On first focus, binds OnClickCancel as the cancel action and builds one layer with the cancel
 * button and the OnClickSure button, both using the same hover sprite. Later focuses only call the
 * base panel. Awake removes the component when joystick support is off.
 */
namespace JoyStick.Function {
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class MemberPanel : JSPanel {

        private bool isInit;

        public MemberPanel() {}

        #region INIT
        void Awake() {
            if (!JSHub.sEnableJs) {
                Destroy(this);
                return;
            }
        }
        #endregion

        public override void OnFocus() {
            // The layer is added only on the first focus.
            if (!this.isInit) {
                this.isInit = true;
                this.SetCancelButton(typeof(OnClickCancel));
                JSLayer layer = this.AddLayer();
                layer.AddButton(typeof(OnClickCancel)).InitHoverSprite("BTN_Hover1", new Vector3(160f, 70f, 0f), new Vector3(0f, 0f, -5f));
                layer.AddButton(typeof(TankUnity.OnClickSure)).InitHoverSprite("BTN_Hover1", new Vector3(160f, 70f, 0f), new Vector3(0f, 0f, -5f));
                
            }
            base.OnFocus();
        }
    }
}
