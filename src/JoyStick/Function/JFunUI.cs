/*
 * Adds gamepad navigation to the main screen's function pop-up. On the first focus it builds one
 * layer from the Fun1 to Fun10 buttons found by scene path, skipping any that are missing or
 * hidden. It also binds the Function button as the Y widget, which removes this component when
 * clicked. Later focuses only add or drop the Fun10 button, because its visibility can change
 * after the layer is built.
 */
using UnityEngine;

namespace JoyStick.Function
{
    public class JFunUI : JSPanel
    {
        /// <summary>
        /// Set on the first OnFocus. It separates the full build from the Fun10 check done on every
        /// later focus.
        /// </summary>
        private bool hasIn;
        public JFunUI()
        {
        }

        public override void OnFocus()
        {
                // Open PanelJoyStick
           if (!hasIn)
            {
                hasIn = true;
                 JSLayer funLayer = AddLayer();
                // Buttons are added in name order Fun1 to Fun10, which sets the navigation order.
                // Buttons that cannot be found are left out, so indices shift.
                for (int i = 1; i <= 10; i++)
                {
                    AddWidget("Fun" + i,funLayer);
                }
                JSButton js = new JSButton(GameObject.Find("UI Root (2D)/Camera/MainUI/MainUIPanel/BottomRightAnchor/RightObject/BottomRightOffset/Function"));
                SetYWidget(js);
                // Assignment rather than +=, so removeFun replaces any earlier click handler on
                // this button.
                js.onClick = removeFun;
            }
            else
            {
                SetPeiJianButton();
            }
            
            base.OnFocus();
        }
        private void removeFun(JSButton jsb)
        {
            // Finds the JFunUI on the main panel by path and destroys it after calling OnDisable,
            // ending gamepad handling for the pop-up.
            GameObject go = GameObject.Find("UI Root (2D)/Camera/MainUI/MainUIPanel");
            JSPanel p = go.GetComponent<JFunUI>();
            if (p != null)
            {
                p.OnDisable();
                Destroy(p);
            }
        }
        private void AddWidget(string name,JSLayer layer)
        {
            JSButton js=null;
            string path = "UI Root (2D)/Camera/MainUI/MainUIPanel/BottomRightAnchor/RightObject/FunPopPanel/FunPop/" + name;
            GameObject go = GameObject.Find(path);
            
            // Fun10's visibility is read from its Background child, not from the button itself.
            // When the background is hidden, the button is skipped.
            if (name.Equals("Fun10"))
            {
                Transform background;
                if (go != null)
                {
                     background = go.gameObject.transform.FindChild("Background");
                     bool bb = background.gameObject.activeInHierarchy;
                     if (bb)
                     {
                         js = new JSButton(go);
                         js.InitHoverSprite("BTN_Hover1", new Vector3(80, 100, 0), new Vector3(18, 0, -5));
                         layer.AddWidget(js);
                     }
                     else
                     {
                         return;
                     }
                }
            }
            else
            {
                if (go != null&&go.activeInHierarchy)
                {
                    js = new JSButton(go);
                    // Fun8 gets a wider hover frame, shifted further right, than the other
                    // buttons.
                    if(go.name.Equals("Fun8"))
                    {
                        js.InitHoverSprite("BTN_Hover1", new Vector3(100, 100, 0), new Vector3(32, 0, -5));
                    }
                    else
                    {
                        js.InitHoverSprite("BTN_Hover1", new Vector3(80, 100, 0), new Vector3(18, 0, -5));
                    }
                    layer.AddWidget(js);
                }
            }
        }
        /// <summary>
        /// 设置配件按钮
        /// </summary>
        public void SetPeiJianButton()
        {
            string path = "UI Root (2D)/Camera/MainUI/MainUIPanel/BottomRightAnchor/RightObject/FunPopPanel/FunPop/Fun10";
            GameObject go = GameObject.Find(path);
            if (go != null && go.activeInHierarchy)
            {
                // The layer is changed only when it holds exactly 8 widgets, when Fun10 is
                // appended, or exactly 9, when the last widget is removed. Other counts leave it
                // unchanged. A Fun10 added here gets no hover sprite.
                if (activedJSLayer.GetAllWidgetCount() == 8)
                {
                    JSButton js = new JSButton(go);
                    activedJSLayer.AddWidget(js);
                }
            }
            else
            {
                if (activedJSLayer.GetAllWidgetCount() == 9)
                {
                    activedJSLayer.RemoveWidgetByIndex(activedJSLayer.GetAllWidgetCount() - 1);
                }
            }
        }
        
    }
}
