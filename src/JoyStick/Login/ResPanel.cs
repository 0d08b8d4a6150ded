/*
 * Gives the panel one gamepad layer with an open-link button and a close button, and focus changes
 * pass straight to the base panel.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Login  {
    public class ResPanel : JSPanel {
        public ResPanel() {
        }

        void Awake() {
            if (!JSHub.sEnableJs) {
                GameObject.Destroy(this);
                return;
            }

            JSLayer layer = AddLayer();
            layer.AddButton(typeof(OnClickOpenUrl));
            layer.AddButton(typeof(OnBtnClose));
        }

        public override void OnFocus() {
            base.OnFocus();
            return;
        }

        public override void OnLostFocus() {
            base.OnLostFocus();
        }
    }
}
