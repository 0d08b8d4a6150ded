/*
 * Sets up gamepad navigation for the login screen when joystick support is on. Awake builds one
 * layer holding the two login buttons and the server list button, and restyles the login button's
 * sprites from the joystick atlas. OnFocus then highlights one widget of that layer.
 */
using UnityEngine;
using TankUnity;
using TankUnity.Login;

namespace JoyStick.Login  {
    public class LogoUI : JSPanel {
        public LogoUI() {
        }

        void Awake() {
            // Destroy(this) removes only this component, so the login screen stays in place
            // without gamepad handling.
            if (!JSHub.sEnableJs) {
                GameObject.Destroy(this);
                return;
            }

            JSHub.sInArean = false;

            JSLayer layer = AddLayer();

            layer.AddButton(typeof(UILoginBtn)).InitHoverSprite("BTN_Hover1", new Vector3(180F, 60F, 0F), new Vector3(0F, 0F, -1F));
            layer.AddButton(typeof(OnLoginAction)).InitHoverSprite("BTN_Hover1", new Vector3(310F, 98F, 0F), new Vector3(0F, 0F, -1F));

            // The server list button has no script type of its own to look up, so its GameObject
            // is taken from a child path and wrapped by hand.
            JSButton btn = new JSButton(gameObject.transform.FindChild("ServerListUI/Image Button").gameObject);
            btn.InitHoverSprite("BTN_Hover1", new Vector3(416F, 60F, 0F), new Vector3(-176F, 0F, -1F));
            layer.AddWidget(btn);

            GameObject tmpBtn = gameObject.transform.FindChild("Login-Button").gameObject;
            UIImageButton btnS = tmpBtn.GetComponent<UIImageButton>();
            btnS.hoverSprite = "enter_press";
            btnS.normalSprite = "enter";
            btnS.pressedSprite = "enter_press";

            // The child sprite's atlas is loaded from Resources so that the enter and enter_press
            // names set above resolve in the joystick atlas.
            UISprite tmp = tmpBtn.GetComponentInChildren<UISprite>();
            tmp.atlas = Resources.Load("ui/JoyStick/JoyStickAltas", typeof(UIAtlas)) as UIAtlas;
            tmp.spriteName = "enter";
        }

        public override void OnFocus() {
            base.OnFocus();
            // Index 1 counts widgets of the active layer, and Awake adds the OnLoginAction button
            // second.
            activedJSLayer.SetActiveWidget(1);
            return;
        }

        public override void OnLostFocus() {
            base.OnLostFocus();
        }
    }
}
