/*
 * Builds a fresh gamepad layer of the paint purchase buttons on every focus, in name order. The
 * second button in that order becomes the cancel widget. Every other button loses its effect
 * child. Losing focus removes the widgets, so the next focus can add them again.
 */
using UnityEngine;
using System;

namespace JoyStick.Function
{
    public class PaintBuyPanelUI : JSPanel
    {

        private void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
        }

        public override void OnFocus()
        {
            JSLayer layer = AddLayer();
            Component[] array = gameObject.GetComponentsInChildren(typeof(TankUnity.OnClickPaintButton));
            Array.Sort(array,new GameObjectNameSort());
            int currCount = 0;
            foreach (Component c in array)
            {
                JSButton js = new JSButton(c.gameObject);
                js.InitHoverSprite("BTN_Hover1", new Vector3(170, 76, 0), new Vector3(0, 0, -5));
                layer.AddWidget(js);
                // The widget at sorted position 1 is bound as the cancel widget and keeps its
                // effect child.
                if (currCount == 1)
                {
                    SetCancelWidget(js);
                }
                else
                {
                    Transform temp = c.gameObject.transform.FindChild("Background/tank_fx_anniu_03");
                    if (temp != null)
                    {
                        Destroy(temp.gameObject);
                    }
                }
                currCount++;
            }

            base.OnFocus();
        }

        public override void OnLostFocus()
        {
            // Widgets are cleared on every focus loss because OnFocus adds a new layer without
            // checking for an old one.
            RemoveAllWidget();
            base.OnLostFocus();
        }
    }
}
