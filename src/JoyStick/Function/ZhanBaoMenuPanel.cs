/*
 * Gives a small pop-up menu joystick navigation. SetMenu builds one layer from whichever of three
 * named buttons exist and are active, B hides the menu's game object, and OnDisable clears the
 * widgets so the next SetMenu starts empty.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class ZhanBaoMenuPanel : JSPanel
    {
        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                DestroyObject(this);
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
            AddButton("1SiliaoButton",layer);
            AddButton( "2JiaYouButton", layer  );
            AddButton( "3ZDYaoqingButton", layer);
            base.OnFocus();
        }
        public  void AddButton(string name , JSLayer layer)
        {
            // A missing or inactive child is skipped, so the layer may hold fewer than three
            // buttons.
            Transform child = gameObject.transform.FindChild("" + name);
            GameObject go = child != null ? child.gameObject : null;
            if(go != null && go.activeInHierarchy)
            {
                JSButton b = new JSButton(go);
                b.InitHoverSprite("BTN_Hover1", new Vector3(130, 60), new Vector3(0, 0, -5));
                b.OnLostFocus();
                layer.AddWidget(b);
            }
        }

        public override void OnButton(Button button)
        {
            if (button == Button.B)
            {
                // B closes the menu by deactivating its game object; other buttons go to the base
                // panel.
                gameObject.SetActive(false);
            }
            else
            {
                base.OnButton(button);
            }
        }
    }
}
