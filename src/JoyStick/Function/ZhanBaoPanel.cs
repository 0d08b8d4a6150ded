/*
 * Gives the ZhanBao screen joystick control. Each focus maps cancel to the parent's CloseButton
 * and adds a layer holding the ZhanBaoPaiHangInfo button, with no first-focus guard, and OnDisable
 * clears the widgets between showings.
 */
using UnityEngine;
using TankUnity;
namespace JoyStick.Function
{
    public class ZhanBaoPanel : JSPanel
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

        public override void OnFocus()
        {
            JSButton jsb = new JSButton(gameObject.transform.parent.FindChild("CloseButton").gameObject);
            SetCancelWidget(jsb);
            JSLayer layer = AddLayer();
            jsb = layer.AddButton(typeof(ZhanBaoPaiHangInfo));
            jsb.InitHoverSprite("BTN_Hover1", new Vector3(160, 80), new Vector3(0, 0, -5));
            base.OnFocus();
        }

        public override void OnDisable()
        {
            RemoveAllWidget();
            base.OnDisable();
        }
    }
}
