/*
 * Maps the gamepad cancel button to the OnClickCloseSocialRoleInfoDetail handler and adds no
 * widgets of its own. The component destroys itself in Awake when joystick support is off, and
 * Start and Update are empty.
 */
using UnityEngine;

/// <summary>
/// MyLeagueRoleInfo.cs
/// 联赛详情界面
/// </summary>

namespace JoyStick.Depot.League
{
    public class MyLeagueRoleInfo : JSPanel
    {
        public MyLeagueRoleInfo()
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
            SetCancelButton(typeof(TankUnity.OnClickCloseSocialRoleInfoDetail));
            base.OnFocus();
        }
    }
}
