/*
 * A gamepad panel for the gift exchange page. On each enable it registers with the scene's
 * ActivityPanel and builds one layer holding a text field over the first UIInput child and an
 * exchange button, then takes focus. Widgets are removed on disable, so each enable builds them
 * afresh.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Depot.Activity
{
    public class GiftPanel : JSPanel
    {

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
            JSLayer layer = this.AddLayer();
            // Needs a UIInput somewhere below this object; GetComponentInChildren returns null
            // otherwise.
            JSTextField field = new JSTextField(this.gameObject.GetComponentInChildren<UIInput>().gameObject);
            field.InitHoverSprite("BTN_Hover1", new Vector3(330.0f, 76.0f, 0.0f), new Vector3(147.0f, 13.0f, -1.0f));
            layer.AddWidget(field);
            layer.AddButton(typeof(OnClickActivityExchange)).InitHoverSprite("BTN_Hover1", new Vector3(174.0f, 76.0f, 0.0f), new Vector3(0, 0, -5.0f));
            this.OnFocus();
        }

        public override void OnDisable()
        {
            RemoveAllWidget();
        }

    }
}
