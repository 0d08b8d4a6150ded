/*
 * A gamepad panel for the recharge reward page. After each enable it registers with the scene's
 * ActivityPanel, and on the next Update it lays out one hover button per ActivityAwardItem in name
 * order, followed by the recharge button. The recharge action is also bound to the X button, and
 * focus starts on the last widget. Widgets are removed on disable.
 */
using System;
using UnityEngine;
using TankUnity;

namespace JoyStick.Depot.Activity
{
    public class RechangePanel : JSPanel
    {

        private bool setValue;

        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
        }

        void Update()
        {
            if (this.setValue)
            {
                this.SetValue();
            }
        }

        public void SetValue()
        {
            // The flag is cleared first, so the build happens once per enable.
            this.setValue = false;
            JSLayer layer = this.AddLayer();
            ActivityAwardItem[] items = gameObject.GetComponentsInChildren<ActivityAwardItem>();
            Array.Sort(items, new GameObjectNameSort());
            foreach (Component comp in items)
            {
                JSButton button = new JSButton(comp.gameObject);
                button.InitHoverSprite("BTN_Hover1", new Vector3(100.0f, 100.0f, 0.0f), new Vector3(44.0f, -44.0f, -1f));
                layer.AddWidget(button);
            }
            layer.AddButton(typeof(OnClickActivityRecharge)).InitHoverSprite("BTN_Hover1", new Vector3(208.0f, 84.0f, 0.0f), new Vector3(0, 0, -5.0f));
            this.SetXButton(typeof(TankUnity.OnClickActivityRecharge));
            this.OnFocus();
            // The last index is the recharge button, because it is added after all the award
            // items; this runs after OnFocus has been taken.
            activedJSLayer.SetActiveWidget(activedJSLayer.GetAllWidgetCount() - 1);//默认光标在右下角按钮
        }

        public override void OnEnable()
        {
            JoyStick.Depot.ActivityPanel activityPage = GameObject.FindObjectOfType(typeof(Depot.ActivityPanel)) as JoyStick.Depot.ActivityPanel;
            if (activityPage != null)
            {
                activityPage.SetActivedPanel(this);
            }
            setValue = true;
        }

        public override void OnDisable()
        {
            RemoveAllWidget();
        }



    }
}
