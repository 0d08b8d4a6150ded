/*
 * Base class for the joystick-navigable elements. OnOK, OnFocus and OnLostFocus each call the
 * matching optional delegate with the widget, so overrides that call the base method keep these
 * hooks working.
 */
using UnityEngine;
namespace JoyStick
{
    public abstract class JSWidget
    {
        public delegate void OK(JSWidget widget);
        public delegate void Focus(JSWidget widget);
        public delegate void LostFocus(JSWidget widget);
        public JSWidget.OK onOK;
        public JSWidget.Focus onFocus;
        public JSWidget.LostFocus onLostFocus;
        public bool IsFoucsOk;
        protected JSWidget()
        {
        }
        public virtual void OnOK()
        {
            if (this.onOK != null)
            {
                this.onOK(this);
            }
        }
        public virtual void OnFocus()
        {
            if (this.onFocus != null)
            {
                this.onFocus(this);
            }
        }
        public virtual void OnLostFocus()
        {
            if (this.onLostFocus != null)
            {
                this.onLostFocus(this);
            }
        }
    }
}
