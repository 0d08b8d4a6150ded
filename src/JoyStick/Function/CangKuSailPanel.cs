/*
 * Builds joystick navigation for a panel with two layers: the Cancel and Sail buttons in the
 * first, and the REMOVE button, Input text field and ADD button in the second. The isInit flag
 * makes sure the layers are built only on the first focus. Every focus, including the first, then
 * passes to the base panel.
 */
namespace JoyStick.Function {
    using System.Runtime.CompilerServices;
    using TankUnity;
    using UnityEngine;

    public class CangKuSailPanel : JSPanel {
        private bool isInit;

        public CangKuSailPanel() {}

        #region INIT
        /// <summary>
        /// Awake runs before any focus. If JSHub.sEnableJs is false the component is destroyed
        /// here, so OnFocus and the other overrides never run.
        /// </summary>
        void Awake() {
            if (!JSHub.sEnableJs) {
                Destroy(this);
                return;
            }
        }
        #endregion

        public override void OnFocus() {
            // Widgets are added in the order they are stepped through: Cancel then Sail in the
            // first layer, and REMOVE, Input, ADD in the second. The two pairs of buttons get
            // hover sprites of different sizes to match their shapes.
            if (!this.isInit) {
                this.SetCancelButton(typeof(TankUnity.OnClickSailClose));
                JSLayer item = this.AddLayer();
                JSButton widget = new JSButton(base.gameObject.transform.FindChild("Cancel").gameObject);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(160f, 72f, 0f), new Vector3(0f, 0f, 0f));
                item.AddWidget(widget);
                widget = new JSButton(base.gameObject.transform.FindChild("Sail").gameObject);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(160f, 72f, 0f), new Vector3(0f, 0f, 0f));
                item.AddWidget(widget);
                JSLayer layer2 = this.AddLayer();
                widget = new JSButton(base.gameObject.transform.FindChild("REMOVE").gameObject);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(70f, 70f, 0f), new Vector3(0f, 0f, 0f));
                layer2.AddWidget(widget);
                JSTextField field = new JSTextField(base.gameObject.transform.FindChild("Input").gameObject);
                field.InitHoverSprite("BTN_Hover1", new Vector3(120f, 50f, 0f), new Vector3(0f, 0f, 0f));
                layer2.AddWidget(field);
                widget = new JSButton(base.gameObject.transform.FindChild("ADD").gameObject);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(70f, 70f, 0f), new Vector3(0f, 0f, 0f));
                layer2.AddWidget(widget);
                // The type is set once, before isInit is raised and before the first base.OnFocus
                // call below.
                this.setType(1);
                this.isInit = true;
            }
            base.OnFocus();
        }

        public override void OnLostFocus() {
            base.OnLostFocus();
        }

        public override void OnDisable() {
            base.OnDisable();
        }
    }
}
