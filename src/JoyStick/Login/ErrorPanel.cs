using System;
using TankUnity;
using JoyStick;

namespace JoyStick.Login
{
    public class ErrorPanel : JSPanel
    {
        //手柄模式下登录界面的错误框（触屏模式下这个组件会移除自己，为 null）
        public static ErrorPanel s_ErrorPanel = null;

        public ErrorPanel()
        {

        }
        /// <summary>
        /// Builds one layer with the close button and maps B to the same button, so both A and B
        /// close the error.
        /// </summary>
        void Awake() 
        {
            if (!JSHub.sEnableJs)
            {
                UnityEngine.Object.Destroy(this);
                return;
            }
            s_ErrorPanel = this;
            JSLayer layer = AddLayer();
            layer.AddButton(typeof(OnCloseRotateControl)).InitHoverSprite("BTN_Hover1", new UnityEngine.Vector3(200, 75), new UnityEngine.Vector3(0, 0, -5));
			SetCancelButton (typeof(OnCloseRotateControl));
        }

        void OnDestroy()
        {
            if (s_ErrorPanel == this)
            {
                s_ErrorPanel = null;
            }
        }

        /// <summary>
        /// 显示错误信息（子物体 Label），关闭按钮隐藏它。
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
