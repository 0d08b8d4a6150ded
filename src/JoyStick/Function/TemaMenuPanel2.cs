/*
 * Joystick control for a second pop-up menu with up to four named buttons. SetMenu adds one layer
 * holding only the children active at that moment, in a fixed order, and then focuses the panel. B
 * hides the GameObject, and disabling clears the widgets before the next SetMenu.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class TemaMenuPanel2 : JSPanel
    {
        public TemaMenuPanel2()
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

        public override void OnEnable()
        {
            base.OnEnable();
        }

        public override void OnDisable()
        {
            RemoveAllWidget();
            base.OnDisable();
        }

        public void SetMenu()
        {
            JSLayer layer = AddLayer();
            AddButton("Exit", layer);
            AddButton("CreateChatr", layer);
            AddButton("AddMember", layer);
            AddButton("Jiesan", layer);
            base.OnFocus();
        }

        public void AddButton(string name, JSLayer layer)
        {
            GameObject go = gameObject.transform.FindChild(name).gameObject;
            // A button hidden when SetMenu runs is left out and stays out until the menu is
            // rebuilt.
            if (go != null && go.activeInHierarchy)
            {
                JSButton b = new JSButton(go);
                b.OnLostFocus();
                layer.AddWidget(b);
            }
        }

        public override void OnButton(Button button)
        {

            if (button == Button.B)
            {
                // Hiding the object runs OnDisable, so the widgets are cleared each time the menu
                // closes.
                gameObject.SetActive(false);
            }
            else
            {
                base.OnButton(button);
            }
        }
    }
}
