/*
 * Handles the gamepad for a purchase popup. On the first focus it builds two layers: one with the
 * buy button, whose effect child is removed, and one with remove, quantity input and add controls
 * in that order. B hides the popup. Losing focus raises PackagePanel.BuyToPackage so the package
 * list rebuilds on its next focus, and disabling the object calls Pop.
 */
using UnityEngine;

namespace JoyStick.Function
{
    public class SailPanel : JSPanel
    {
        public SailPanel()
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
            // Open PanelJoyStick
            if (GetAllLayerCount() == 0)
            {
                JSLayer pageLayer = AddLayer();
				GameObject go = gameObject.GetComponentInChildren(typeof(TankUnity.OnClickBuyButton)).gameObject;
                Transform temp = go.transform.FindChild("tank_fx_anniu_03");
                if (temp != null)
                {
                    Destroy(temp.gameObject);
                }
                JSButton js = new JSButton(go);
                js.InitHoverSprite("BTN_Hover1", new Vector3(190, 72, 0), new Vector3(1, 0, 0));
                pageLayer.AddWidget(js);
                // In the second layer, left-to-right order gives remove, quantity field, add.
                JSLayer editLayer = AddLayer();
                js = new JSButton(gameObject.transform.FindChild("Remove").gameObject);
                js.InitHoverSprite("BTN_Hover1", new Vector3(70, 70, 0), new Vector3(0, 0, 0));
                editLayer.AddWidget(js);

                JSTextField text = new JSTextField(gameObject.transform.FindChild("Input").gameObject);
                text.InitHoverSprite("BTN_Hover1", new Vector3(120, 50, 0), new Vector3(0, 0, 0));
                editLayer.AddWidget(text);

                js = new JSButton(gameObject.transform.FindChild("ADD").gameObject);
                js.InitHoverSprite("BTN_Hover1", new Vector3(70, 70, 0), new Vector3(0, 0, 0));
                editLayer.AddWidget(js);
                this.setType(1);
            }

            base.OnFocus();
        }
		public override void OnButton(Button button)
		{
            if (button == Button.B)
            {
                gameObject.SetActive(false);
            }
            else
            {
                base.OnButton(button);
            }
		}
        public override void OnLostFocus()
        {
            // Set on every focus loss, bought or not, so PackagePanel rebuilds its package layer
            // the next time it gains focus.
            PackagePanel.BuyToPackage = true;
            base.OnLostFocus();
        }

        public override void OnDisable()
        {
            // Runs whenever the object is deactivated, including through the B press above.
            Pop();
        }
    }
}
