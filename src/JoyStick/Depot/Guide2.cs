/*
 * Gives a guide view one gamepad layer with the OnClickGuide and OnClickGuideClose buttons, each
 * with a hover highlight. Cancel is mapped to OnClickGuideClose, and the component removes itself
 * when joystick support is off.
 */
using UnityEngine;

/// <summary>
/// Guide2.cs
/// 新手引导查看界面
/// </summary>

namespace JoyStick.Depot
{
    public class Guide2 : JSPanel
    {
        public Guide2()
        { 
        
        }
        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
        }
        public override void OnFocus()
        {
            SetCancelButton(typeof(TankUnity.OnClickGuideClose));
            JSLayer layer3 = AddLayer();
            // Both highlights share the center (-12, 6, -5) and differ only in width, 179 against
            // 200.
            layer3.AddButton(typeof(TankUnity.OnClickGuide)).InitHoverSprite("BTN_Hover1", new Vector3(179, 80, 0), new Vector3(-12, 6, -5));//教谁玩button高亮
            layer3.AddButton(typeof(TankUnity.OnClickGuideClose)).InitHoverSprite("BTN_Hover1", new Vector3(200, 80, 0), new Vector3(-12, 6, -5));//返回button高亮
            base.OnFocus();
        }

        public override void OnEnable()
        {
            base.OnEnable();
        }

        public override void OnDisable()
        {
            base.OnDisable();
        }
    }
}
