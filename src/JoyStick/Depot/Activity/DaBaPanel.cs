/*
 * A gamepad panel for the roulette activity page. When it is enabled it registers with the scene's
 * ActivityPanel and sets a flag. On the next Update it builds one focus layer of hover buttons
 * from its OnClickActivityRoulteet children, in name order. The child named LotteryBtn is kept out
 * of the layer and is started directly by the A button. Disabling removes all widgets, so each
 * enable rebuilds them.
 */
using System;
using UnityEngine;
using TankUnity;

namespace JoyStick.Depot.Activity
{
    public class DaBaPanel : JSPanel
    {
        private bool setValue;
        private OnClickActivityRoulteet startRoulteet;

        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                // Without joystick support the component removes itself. Destroy only takes effect
                // at the end of the frame, so the return is what skips the lookup below.
                Destroy(this);
                return;
            }
            Transform tf = this.gameObject.transform.FindChild("LotteryBtn");
            // Requires a direct child named LotteryBtn; FindChild returns null otherwise, and the
            // guide sprite cannot be attached.
            Function.JSUtil.AddSpriteToGMGuide(tf.gameObject, "A_21", new Vector3(84.0f, 0.0f, -5.0f));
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
            // The flag is cleared first, so Update builds the layer only once per enable.
            this.setValue = false;
            JSLayer layer = this.AddLayer();
            OnClickActivityRoulteet[] items = gameObject.GetComponentsInChildren<OnClickActivityRoulteet>();
            // Name order is applied and then walked from last to first, so the layer receives the
            // buttons in descending name order.
            Array.Sort(items, new GameObjectNameSort());
            for (int i = items.Length - 1; i >= 0; i--)
            {
                if (items[i].gameObject.name.Equals("LotteryBtn"))
                {
                    // LotteryBtn never becomes a layer widget, so focus never lands on it; it is
                    // reached only through the A button in OnButton.
                    startRoulteet = items[i].gameObject.GetComponent<OnClickActivityRoulteet>();
                }
                else
                {
                    JSButton button = new JSButton(items[i].gameObject);
                    button.InitHoverSprite("BTN_Hover1", new Vector3(191.0f, 90.0f, 0.0f), new Vector3(0, 0, -1.0f));
                    // Focusing any of these buttons triggers its OK action at once (see
                    // ButtonOnFocus).
                    button.onFocus += ButtonOnFocus;
                    layer.AddWidget(button);
                }
            }
            this.OnFocus();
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
            // This pairs with SetValue: widgets are dropped here and rebuilt after the next
            // OnEnable sets the flag.
            RemoveAllWidget();
        }

        public override void OnButton(Button button)
        {
            if (button == Button.A)
            {
                // A always starts the roulette, whatever widget has focus; every other button
                // keeps the base behaviour.
                this.StartRoulteet();
            }
            else
            {
                base.OnButton(button);
            }
        }



        public void ButtonOnFocus(JSWidget widget)
        {
            JSButton button = widget as JSButton;
            // Only JSButtons are subscribed to this handler, so the cast matches them; for any
            // other widget type it yields null.
            button.OnOK();
        }

        public void StartRoulteet()
        {
            // This is null before SetValue has run, or when no LotteryBtn child was found.
            if (this.startRoulteet != null)
            {
                this.startRoulteet.StartRoulette();
            }
        }
    }
}
