/*
 * Joystick-mode error box for the login screen: Show writes the message into the child Label and
 * activates the object. The first activation runs Awake, which builds one layer holding the
 * OnCloseRotateControl button and binds the same component as the cancel widget. JSPanel's
 * OnEnable then pushes the panel onto the hub.
 */
using System;
using TankUnity;
using JoyStick;

namespace JoyStick.Login
{
    public class ErrorPanel : JSPanel
    {
        //手柄模式下登录界面的错误框（触屏模式下为 null）。场景把它存为隐藏，Awake 要到显示时才运行，所以找隐藏的这一个
        public static ErrorPanel s_ErrorPanel
        {
            get
            {
                UnityEngine.Object[] list = UnityEngine.Resources.FindObjectsOfTypeAll(typeof(ErrorPanel));
                // Returns the first ErrorPanel found, active or not, and null in touch mode even
                // when one exists.
                return JSHub.sEnableJs && list.Length > 0 ? (ErrorPanel)list[0] : null;
            }
        }

        public ErrorPanel()
        {

        }
        void Awake() 
        {
            if (!JSHub.sEnableJs)
            {
                UnityEngine.Object.Destroy(this);
                return;
            }
            JSLayer layer = AddLayer();
            layer.AddButton(typeof(OnCloseRotateControl)).InitHoverSprite("BTN_Hover1", new UnityEngine.Vector3(200, 75), new UnityEngine.Vector3(0, 0, -5));
			SetCancelButton (typeof(OnCloseRotateControl));
        }

        /// <summary>
        /// 显示错误信息（子物体 Label），关闭按钮（A 或 B）隐藏它。
        /// </summary>
        public void Show(string Msg)
        {
            UnityEngine.Transform LabelTrans = transform.FindChild("Label");
            if (LabelTrans != null)
            {
                UILabel Label = LabelTrans.GetComponent<UILabel>();
                if (Label != null)
                {
                    Label.text = Msg;
                }
            }
            // The text is set before activation so the message is in place when the panel appears;
            // a missing Label or UILabel just skips the text.
            gameObject.SetActive(true);
        }

        public override void OnFocus()
        {
            base.OnFocus();
        }

        public override void OnLostFocus()
        {
            base.OnLostFocus();
        }
    }
}
