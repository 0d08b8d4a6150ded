/*
 * Sets up a guide screen for gamepad use. When joystick support is on, Awake swaps the two guide
 * buttons to sprites from the JoyStickAltas atlas. OnFocus builds one layer holding those two
 * buttons with their hover highlights, maps cancel to OnClickCloseGuide and maps the X button to
 * OnClickToGuideDitu.
 */
using UnityEngine;

/// <summary>
/// Guide.cs
/// 战场新手指引界面
/// </summary>

namespace JoyStick.Depot
{
    public class Guide : JSPanel
    {
        public Guide()
        {

        }

        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
            
            // Both buttons are found by their handler components among this object's children.
            // Hover and pressed use the _press sprite, while normal and disabled use the plain
            // one.
            GameObject goBtn = ((TankUnity.OnClickToGuideDitu)gameObject.GetComponentInChildren<TankUnity.OnClickToGuideDitu>()).gameObject;
            UIImageButton uib = goBtn.gameObject.GetComponent<UIImageButton>();
            UISprite uiSprite = goBtn.gameObject.GetComponentInChildren<UISprite>();
            uiSprite.atlas = (UIAtlas)Resources.Load("ui/JoyStick/JoyStickAltas", typeof(UIAtlas));
            uib.hoverSprite = "feastfight_press";
            uib.normalSprite = "feastfight";
            uib.pressedSprite = "feastfight_press";
            uib.disabledSprite = "feastfight";
            uiSprite.spriteName = "feastfight";
            // MakePixelPerfect resizes the sprite to match the image set by the new name.
            uiSprite.MakePixelPerfect();
            
            goBtn = ((TankUnity.OnClickCloseGuide)gameObject.GetComponentInChildren<TankUnity.OnClickCloseGuide>()).gameObject;
            uib = goBtn.gameObject.GetComponent<UIImageButton>();
            uiSprite = goBtn.gameObject.GetComponentInChildren<UISprite>();
            uiSprite.atlas = (UIAtlas)Resources.Load("ui/JoyStick/JoyStickAltas", typeof(UIAtlas));
            uib.hoverSprite = "pass_press";
            uib.normalSprite = "pass";
            uib.pressedSprite = "pass_press";
            uib.disabledSprite = "pass";
            uiSprite.spriteName = "pass";
            uiSprite.MakePixelPerfect();
        }
       
        public override void OnFocus()
        {
            SetCancelButton(typeof(TankUnity.OnClickCloseGuide));
            JSLayer layer3 = AddLayer();
            layer3.AddButton(typeof(TankUnity.OnClickToGuideDitu)).InitHoverSprite("BTN_Hover1", new Vector3(200, 80, 0), new Vector3(-125, 5, -5));
            layer3.AddButton(typeof(TankUnity.OnClickCloseGuide)).InitHoverSprite("BTN_Hover1", new Vector3(200, 80, 0), new Vector3(67, 8, -5));
            // The X button is mapped to the same handler as the first button in the layer.
            SetXButton(typeof(TankUnity.OnClickToGuideDitu));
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
