using UnityEngine;
using TankUnity;

namespace JoyStick
{
    /// <summary>
    /// Gamepad layer of the death screen: the revive, paid revive and voice buttons that are
    /// shown, and B for its close button.
    /// </summary>
    public class JsDeadUI : JSPanel
    {
        private static readonly string[] sButtons = { "1_Center/3_Revive", "1_Center/2_Rmb", "5_Checkbox" };

        /// <summary>
        /// Rebuilt each time the shown buttons change.
        /// </summary>
        public void SetButton()
        {
            RemoveAllWidget();
            JSLayer layer = AddLayer();
            for (int i = 0; i < sButtons.Length; i++)
            {
                Transform lButton = transform.FindChild(sButtons[i]);
                if (lButton != null && lButton.gameObject.activeSelf)
                {
                    JSButton jsb = new JSButtonPressed(lButton.gameObject);
                    jsb.InitHoverSprite("BTN_Hover1", new Vector3(170, 76), new Vector3(0, 0, -5));
                    layer.AddWidget(jsb);
                }
            }
            Transform lClose = transform.FindChild("3_Close");
            if (lClose != null)
            {
                SetCancelWidget(new JSButton(lClose.gameObject));
            }
            SetActivedJSLayer(0);
        }
    }
}
