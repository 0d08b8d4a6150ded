/*
 * Handles the gamepad for a detail popup that has a single buy button. On the first focus it
 * builds one layer holding that button and removes the button's effect child. B hides the whole
 * popup instead of passing the press to base handling.
 */
using UnityEngine;

namespace JoyStick.Function
{
    public class DetailPanel : JSPanel
    {
        public DetailPanel()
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

        /// <summary>
        /// The layer count works as a first-focus flag, so the layer and its hover sprite are built
        /// only once per instance.
        /// </summary>
        public override void OnFocus()
        {
            // Open PanelJoyStick
            if (GetAllLayerCount() == 0)
            {

                JSLayer pageLayer = AddLayer();
                GameObject go  = gameObject.GetComponentInChildren(typeof(TankUnity.OnClickDetailBuy)).gameObject;
                Transform temp = go.transform.FindChild("tank_fx_anniu_02");
                if (temp != null)
                {
                    // The named effect object under the buy button is destroyed before the button
                    // is wrapped.
                    Destroy(temp.gameObject);
                }
                JSButton js = new JSButton(go);
                
                js.InitHoverSprite("BTN_Hover1", new Vector3(164, 74, 0), new Vector3(0, -1, 0));
                pageLayer.AddWidget(js);
              
            }

            base.OnFocus();
        }
        public override void OnButton(Button button)
        {
            if (button == Button.B)
            {
               // Deactivating the object closes the popup. Base handling never sees B.
               gameObject.SetActive(false);
            }
            else
            {
                base.OnButton(button);
            }
        }
        public override void OnLostFocus()
        {
            base.OnLostFocus();
        }

    }
}
