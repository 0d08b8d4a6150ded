/*
 * Joystick host for the social screen. It owns a tab strip built from the left-side
 * OnClickSocialLeft buttons. LB and RB go to the base class; every other button and every axis
 * goes to whichever child panel last called SetActivedPanel, and input is dropped while none is
 * set. The team pages register themselves this way when enabled, and the first registration also
 * builds the tab.
 */
using System;
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class SocialPanel : JSPanel
    {
        private JSPanel currentPanel;

        private JSTab tab;

        public SocialPanel()
        {
        }

        private void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }

            // Both hint sprites share one size and the same x; LB sits 228 units above RB.
            JSUtil.AddSpriteToGM(gameObject, "RB_v", new Vector3(58, 56, 0), new Vector3(-458, 50, 0));
            JSUtil.AddSpriteToGM(gameObject, "LB_v", new Vector3(58, 56, 0), new Vector3(-458, 278, 0));

        }

        public override void OnButton(Button button)
        {
            if (button == Button.LB || button == Button.RB)
                base.OnButton(button);
            else
            {
                if (currentPanel != null)
                    currentPanel.OnButton(button);
            }
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (currentPanel != null)
            {
                currentPanel.OnAxis(axis, horizontal, vertical);
            }
        }


        public void SetActivedPanel(JSPanel panel)
        {
            currentPanel = panel;
            // OnFocus runs only while the tab is missing or empty, so the first registration
            // builds it and later calls just switch the target panel.
            if (tab == null || tab.ItemCount == 0)
                OnFocus();
        }

        public JSPanel GetActivedPanel()
        {
            return currentPanel;
        }

        public override void OnFocus()
        {
            // The tab is rebuilt whenever it is missing or has no items. Buttons are sorted with
            // GameObjectNameSort, so their order does not depend on what GetComponentsInChildren
            // returns.
            if (tab == null || tab.ItemCount == 0)
            {
                tab = (AddTab()) as JSTab;
                Component[] componatns = gameObject.GetComponentsInChildren<OnClickSocialLeft>();
                Array.Sort(componatns, new GameObjectNameSort());
                foreach (Component t in componatns)
                {
                    JSButton b = new JSButton(t.gameObject);
                    b.InitHoverSprite("BTN_Hover1",new Vector3(100f, 90f, 0), new Vector3(40f, -36f, -1f));
                    // Each button starts unhighlighted, and SetDefault(0) below then selects the
                    // first one.
                    b.OnLostFocus();
                    tab.addItem(b);
                }
                tab.SetDefault(0);
            }

            base.OnFocus();
        }

        /// <summary>
        /// Precondition: the tab must already exist, built by OnFocus or SetActivedPanel, because
        /// it is used here without a null check.
        /// </summary>
        public void SetTabIndex(int index)
        {
            tab.SetDefault(index);
        }
    }
}
