/*
 * A gamepad wrapper for a yes/no dialog. Each time it gains focus, it builds a fresh layer with a
 * hover button for every UIPressed child and marks the one named Btn_No as the cancel widget.
 * Losing focus removes all widgets, so the layer is rebuilt on every focus.
 */
using System;
using UnityEngine;
using TankUnity;

namespace JoyStick.Depot.Activity
{
    public class PanelYesNo : JSPanel
    {

        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
        }

        public override void OnFocus()
        {
            UIPressed[] selects = gameObject.GetComponentsInChildren<UIPressed>();
            JSLayer layer = this.AddLayer();
            foreach (Component comp in selects)
            {
                JSButton button = new JSButton(comp.gameObject);
                button.InitHoverSprite("BTN_Hover1", new Vector3(180.0f, 75.0f, 0.0f), new Vector3(0, 0, -5.0f));
                layer.AddWidget(button);
                if (comp.gameObject.name.Equals("Btn_No"))
                {
                    // Only a child named exactly Btn_No becomes the cancel widget; if there is
                    // none, no cancel widget is set.
                    this.SetCancelWidget(button);
                }
            }
            base.OnFocus();
        }

        public override void OnLostFocus()
        {
            RemoveAllWidget();
            base.OnLostFocus();
        }
    }
}
