/*
 * Gives the activity detail popup gamepad input, with its close handler bound as the cancel button
 * on every focus.
 */
using UnityEngine;

namespace JoyStick.Depot
{
    public class MessageDetailPanel : JSPanel
    {
        public MessageDetailPanel()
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

		public override void OnFocus()
		{
            SetCancelButton(typeof(TankUnity.OnClickActivityDetailClose));
            base.OnFocus();
		}
    }
}
