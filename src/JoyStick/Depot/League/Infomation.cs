/*
 * Maps the gamepad cancel button to the OnClickInfomation handler and adds no widgets. The
 * component destroys itself when joystick support is off, and Start and Update do nothing.
 */
using UnityEngine;

/// <summary>
/// Infomation.cs
/// 段位介绍界面
/// </summary>

namespace JoyStick.Depot.League
{
    public class Infomation : JSPanel
    {
        
        public Infomation()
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

        void Start()
        {
            
        }
        void Update()
        {
            
        }

        public override void OnFocus()
        {
            SetCancelButton(typeof(TankUnity.OnClickInfomation));
            base.OnFocus();
        }
    }
}
