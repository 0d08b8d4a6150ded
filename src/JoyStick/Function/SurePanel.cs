/*
 * Joystick hookup for a team confirm dialog. On the first enable it puts every OnClickTeamButton
 * child into one layer, unsorted and in the order GetComponentsInChildren returns them, and makes
 * the child ButtonClose the cancel widget. The isInit flag stops this from repeating on later
 * enables.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class SurePanel : JSPanel
    {
        private bool isInit;

        public SurePanel()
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
                JSLayer layer = AddLayer();

                Component[] components = gameObject.GetComponentsInChildren(typeof(OnClickTeamButton));

                foreach (Component t in components)
                {
                    JSButton b = new JSButton(t.gameObject);
                    b.InitHoverSprite("BTN_Hover1", new Vector3(160, 74, 0), new Vector3(0, 0, -1));
                    layer.AddWidget(b);
                }

                // The close button is only the cancel widget, without a hover sprite and outside
                // the layer.
                SetCancelWidget(new JSButton(gameObject.transform.FindChild("ButtonClose").gameObject));
                isInit = true;
            }
            base.OnEnable();
        }

        public override void OnDisable()
        {
            base.OnDisable();
        }
    }
}
