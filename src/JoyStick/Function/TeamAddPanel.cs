/*
 * Joystick control for the add-member list shown over the social screen. On enable it takes the
 * social panel's input and remembers the page that held it. It also finds the list's drag panel
 * and close button once, then builds a layer of friend items followed by the child named Button.
 * On disable it clears its widgets and returns the input if it still holds it. S1 acts like DPAD,
 * and any other axis scrolls the list.
 */
using System;
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class TeamAddPanel : JSPanel
    {
        private UIDraggablePanel dragPanel;
        private UIScrollBar scrollBar;
        private SocialPanel socialPanel;
        private JSPanel backPanel;

        public TeamAddPanel()
        {

        }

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
            // Nothing is built until OnEnable has found the drag panel; each call adds a layer
            // holding the friend items present now.
            if (dragPanel == null)
            {
                return;
            }
            JSLayer layer = AddLayer();

            Component[] components = dragPanel.gameObject.GetComponentsInChildren<SocialFriendItem>();
            Array.Sort(components, new GameObjectNameSort());

            foreach (Component t in components)
            {
                JSButton b = new JSButton(t.gameObject);
                b.InitHoverSprite("BTN_Hover1",new Vector3(400f, 75f, 0), new Vector3(0, 0, -5f));
                layer.AddWidget(b);
            }
            // The child named Button goes last in the same layer and gets no hover sprite.
            JSButton j = new JSButton(gameObject.transform.FindChild("Button").gameObject);
            layer.AddWidget(j);
            
            base.OnFocus();
        }

        public override void OnEnable()
        {
            SocialPanel panel = FindObjectOfType(typeof(SocialPanel)) as SocialPanel;

            if (panel != null)
            {
                // The squad page that had the pad gets it back when the list closes (OnDisable).
                socialPanel = panel;
                backPanel = panel.GetActivedPanel();
                panel.SetActivedPanel(this);
            }
            // A null dragPanel also marks the first enable, so the close button is registered as
            // the cancel widget only once.
            if (dragPanel == null)
            {
                dragPanel = gameObject.GetComponentInChildren<UIDraggablePanel>();
                scrollBar = gameObject.GetComponentInChildren<UIScrollBar>();
                JSButton b = new JSButton(gameObject.transform.FindChild("CloseButton").gameObject);
                SetCancelWidget(b);
            }
            // The list is rebuilt on every enable, so it picks up items that changed while it was
            // hidden.
            OnFocus();
        }

        public override void OnDisable()
        {
            RemoveAllWidget();
            base.OnDisable();
            // The check keeps this from overwriting a page that took the input after this list
            // opened.
            if (socialPanel != null && socialPanel.GetActivedPanel() == this)
            {
                socialPanel.SetActivedPanel(backPanel);
            }
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (axis == Axis.DPAD)
            {
                base.OnAxis(axis, horizontal, vertical);
            }
            else if (axis == Axis.S1)
            {
                OnAxis(Axis.DPAD, horizontal, vertical);
            }
            else
            {
                if (dragPanel == null)
                {
                    return;
                }
                // The scroll factor is set before every call, and the list then scrolls by the
                // stick's vertical value.
                dragPanel.scrollWheelFactor = -0.25f;
                dragPanel.Scroll(vertical);
            }

        }
    }
}
