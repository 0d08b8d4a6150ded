/*
 * On first focus, sets Content/Close as the cancel widget and builds one layer of three
 * pressed-style buttons found under Content. AddButton looks up each button by path, destroys its
 * tank_fx_anniu_03 child if one exists, and adds the button to the layer. Later focuses only call
 * the base panel.
 */
namespace JoyStick.Function {
    using System;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class MemberZhaoMuPanel : JSPanel {
        private bool isInit;

        public MemberZhaoMuPanel() {}

       #region INIT
        void Awake() {
            if (!JSHub.sEnableJs) {
                Destroy(this);
                return;
            }
        }
        #endregion

        public override void OnFocus() {
            // The three buttons are built on the first focus only.
            if (!this.isInit) {
                JSButton button = new JSButton(base.gameObject.transform.FindChild("Content/Close").gameObject);
                this.SetCancelWidget(button);
                JSLayer layer = this.AddLayer();
                this.AddButton(layer, "ZhaoMu1/ZhaoMuB1").InitHoverSprite("BTN_Hover1", new Vector3(170f, 75f, 0f), new Vector3(0f, 0f, -5f));
                this.AddButton(layer, "ZhaoMu2/ZhaoMuB2").InitHoverSprite("BTN_Hover1", new Vector3(170f, 75f, 0f), new Vector3(0f, 0f, -5f));
                this.AddButton(layer, "ZhaoMu3/ZhaoMu3").InitHoverSprite("BTN_Hover1", new Vector3(170f, 75f, 0f), new Vector3(0f, 0f, -5f));
                this.isInit = true;
            }
            base.OnFocus();
        }

        /// <summary>
        /// The path is relative to Content, and the lookup result is used without a null check, so
        /// the child must exist. Returning the widget lets the caller set the hover sprite after
        /// the widget is already in the layer.
        /// </summary>
        public JSButtonPressed AddButton(JSLayer layer, string path) {
            GameObject obj2 = base.gameObject.transform.FindChild("Content/" + path).gameObject;
            JSButtonPressed widget = new JSButtonPressed(obj2);
            Transform transform = obj2.transform.FindChild("tank_fx_anniu_03");
            if (transform != null) {
                UnityEngine.Object.Destroy(transform.gameObject);
            }
            layer.AddWidget(widget);
            return widget;
        }
    }
}
