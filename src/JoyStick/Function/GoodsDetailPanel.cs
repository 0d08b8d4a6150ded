/*
 * Gives a detail popup one layer containing its "sail" and "Use" buttons, but only those active in
 * the hierarchy. OnFocus clears all widgets, so SetButton must be called after focus to build the
 * layer and focus it again. The cancel action is bound once, in Awake, and only when joystick
 * support is on.
 */
namespace JoyStick.Function {
    using System.Runtime.CompilerServices;
    using TankUnity;
    using UnityEngine;

    public class GoodsDetailPanel : JSPanel {
    
        public GoodsDetailPanel() {}

        #region INIT
        void Awake() {
            if (!JSHub.sEnableJs) {
                Destroy(this);
                return;
            }
            this.SetCancelButton(typeof(TankUnity.OnClickDetailClose));
        }
        #endregion

        public void SetButton() {
            JSLayer layer = this.AddLayer();
            this.AddButton("sail", layer);
            this.AddButton("Use", layer);
            base.OnFocus();
        }
        public override void OnFocus() {
            RemoveAllWidget();
            base.OnFocus();
        }

        public override void OnLostFocus() {
            base.OnLostFocus();
        }

        /// <summary>
        /// A missing child or a hidden button is skipped, so the layer may end up with one widget
        /// or none. Each added button starts unfocused.
        /// </summary>
        public void AddButton(string name, JSLayer layer) {       
            Transform child = base.gameObject.transform.FindChild(name);
            GameObject button = child != null ? child.gameObject : null;
            if(button != null && button.activeInHierarchy) {
                JSButton widget = new JSButton(button);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(150f, 80f, 0f), new Vector3(0f, 0f, -1f));
                widget.OnLostFocus();
                layer.AddWidget(widget);
            }
        }
    }
}
