/*
 * A gamepad panel with one button for the add-fuel action. Enabling registers it with the scene's
 * ActivityPanel and calls OnFocus, which builds the layer on the first call only. OnDisable is
 * empty, so the layer persists across enable cycles instead of being rebuilt.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class AddFule : JSPanel
    {

        private bool isInit;

        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
        }

        public override void OnEnable()
        {
            JoyStick.Depot.ActivityPanel activityPage = GameObject.FindObjectOfType(typeof(Depot.ActivityPanel)) as JoyStick.Depot.ActivityPanel;
            if (activityPage != null)
            {
                activityPage.SetActivedPanel(this);
            }
            this.OnFocus();

        }

        public override void OnFocus()
        {
            // isInit keeps later enables and focus calls from adding a second layer.
            if (!this.isInit)
            {
                JSLayer layer = this.AddLayer();
                layer.AddButton(typeof(OnClickActivityAddFule)).InitHoverSprite("BTN_Hover1", new Vector3(190.0f, 82.0f, 0.0f), new Vector3(0, 0, -5.0f));
                this.isInit = true;
            }
            base.OnFocus();
        }

        public override void OnButton(Button button)
        {
            base.OnButton(button);
        }

        public override void OnDisable()
        {
        }

    }
}
