/*
 * Joystick hookup for a role info panel. It removes itself when joystick support is off, and on
 * the first enable it registers its cancel button type once, before the base enable runs.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class RoleInfoPanel : JSPanel
    {
        private bool isInit;

        public RoleInfoPanel()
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
            if (!isInit)
            {
                SetCancelButton(typeof(OnClickCloseSocialRoleInfoDetail));
                isInit = true;
            }
            base.OnEnable();
        }
    }
}
