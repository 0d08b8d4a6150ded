/*
 * Lets a gamepad scroll the notice panel. Awake wires the close button as cancel and caches the
 * draggable panel that OnAxis scrolls.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Login {
    public class NoticeUI : JSPanel {
        UIDraggablePanel dragPanel;

        public NoticeUI() {
        }

        void Awake() {
            if (!JSHub.sEnableJs) {
                GameObject.Destroy(this);
                return;
            }

            SetCancelButton(typeof(OnBtnClose));

            dragPanel = gameObject.GetComponentInChildren<UIDraggablePanel>();
        }

        /// <summary>
        /// Every axis scrolls by its vertical value, and horizontal input is ignored.
        /// </summary>
        public override void OnAxis(Axis axis, float horizontal, float vertical) {
            dragPanel.scrollWheelFactor = -0.25f;
            dragPanel.Scroll(vertical);
            return;
        }
    }
}
