using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    /// <summary>
    /// Matchmaking prompt with a single cancel button, which the cancel input also triggers.
    /// </summary>
    public class PiPeiTippanel : JSPanel
    {
        private bool isInit;
        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                DestroyObject(this);
                return;
            }
        }
        public override void OnFocus()
        {
            // A member's tip has its cancel hidden: nothing to build until a leader's tip shows it.
            if (!isInit && GetComponentInChildren(typeof(OnClickCancelPP)) != null)
            {
                isInit = true;
                JSLayer layer = AddLayer();
                JSButton jsb = layer.AddButton(typeof(OnClickCancelPP));
                // The returned button is not used and gets no hover sprite.
                SetCancelButton(typeof(OnClickCancelPP));
            }
            base.OnFocus();
        }
    }
}
