/*
 * Joystick control for a pop-up menu of up to six named buttons. SetMenu adds one layer holding
 * those children that are active at that moment, in a fixed order, and then focuses the panel. B
 * hides the menu's GameObject. Disabling clears the widgets, so the next SetMenu starts from an
 * empty panel.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class TemaMenuPanel : JSPanel
    {
        public TemaMenuPanel()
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
            AddButton("Chat",layer);
            AddButton("Detailed",layer);
            AddButton("Firend", layer);
            AddButton("Team", layer);
            AddButton("Qingli", layer);
            AddButton("ChangeCamp", layer);
            base.OnFocus();
        }

        public void AddButton(string name,JSLayer layer)
        {
            GameObject go = gameObject.transform.FindChild(name).gameObject;
            // Hidden children are left out, so the layer holds only visible buttons, and each one
            // starts unhighlighted.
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
                // Deactivating the object runs OnDisable, which clears the widgets.
                gameObject.SetActive(false);
            }
            else
            {
                base.OnButton(button);
            }
        }
    }
}
