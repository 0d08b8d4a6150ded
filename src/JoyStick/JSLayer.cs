using System;
using System.Collections.Generic;
using UnityEngine;
namespace JoyStick
{
    /// <summary>
    /// One row or list of widgets inside a JSPanel. One widget is current; moving wraps around
    /// both ends, and A confirms the current widget.
    /// </summary>
    public class JSLayer
    {
        private GameObject obj;
        private List<JSWidget> widgets = new List<JSWidget>();
        private int currentIndex = 0;

        public JSLayer()
        {
        }

        /// <summary>
        /// The panel's object; AddButton looks for its buttons under it.
        /// </summary>
        public GameObject Obj
        {
            get
            {
                return this.obj;
            }
            set
            {
                this.obj = value;
            }
        }

        /// <summary>
        /// 按组件类型添加按钮
        /// </summary>
        public JSButton AddButton(Type type)
        {
            GameObject go = this.obj.GetComponentInChildren(type).gameObject;
            JSButton button = new JSButton(go);
            this.AddWidget(button);
            return button;
        }

        public void AddWidget(JSWidget widget)
        {
            this.widgets.Add(widget);
        }

        public List<JSWidget> GetAllWidget()
        {
            return this.widgets;
        }

        public int GetAllWidgetCount()
        {
            return this.widgets.Count;
        }

        /// <summary>
        /// Out of range gives null.
        /// </summary>
        public JSWidget GetWidgetByIndex(int index)
        {
            if (index < 0 || index >= this.widgets.Count)
            {
                return null;
            }
            return this.widgets[index];
        }

        public JSWidget getCurrentWidget()
        {
            return this.GetWidgetByIndex(this.currentIndex);
        }

        public int getCurrentWidgetIndex()
        {
            return this.currentIndex;
        }

        /// <summary>
        /// Moves the current widget by offset. Past the last it goes to the first, before the
        /// first to the last.
        /// </summary>
        public void MoveToNextWidget(int offset)
        {
            if (this.widgets.Count == 0)
            {
                return;
            }
            int nextIndex = this.currentIndex + offset;
            if (nextIndex >= this.widgets.Count)
            {
                nextIndex = 0;
            }
            else if (nextIndex < 0)
            {
                nextIndex = this.widgets.Count - 1;
            }
            this.SetActiveWidget(nextIndex);
        }

        /// <summary>
        /// The current widget loses focus and the one at index gains it. An index outside the
        /// list is ignored.
        /// </summary>
        public void SetActiveWidget(int index)
        {
            if (index < 0 || index >= this.widgets.Count)
            {
                return;
            }
            JSWidget current = this.getCurrentWidget();
            if (current != null)
            {
                current.OnLostFocus();
            }
            this.currentIndex = index;
            this.widgets[index].OnFocus();
        }

        public void SetActivedWidget(JSWidget widget)
        {
            this.SetActiveWidget(this.widgets.IndexOf(widget));
        }

        public void SetActiveWidget(JSWidget widget)
        {
            this.SetActivedWidget(widget);
        }

        public void RemoveWidgetByIndex(int index)
        {
            if (index < 0 || index >= this.widgets.Count)
            {
                return;
            }
            this.widgets.RemoveAt(index);
            if (index < this.currentIndex || this.currentIndex >= this.widgets.Count)
            {
                this.currentIndex = Math.Max(0, this.currentIndex - 1);
            }
        }

        public void RemoveAllWidget()
        {
            this.OnLostFocus();
            this.widgets.Clear();
            this.currentIndex = 0;
        }

        /// <summary>
        /// A confirms the current widget; the other buttons belong to the panel.
        /// </summary>
        public void OnButton(Button button)
        {
            if (button == Button.A)
            {
                JSWidget current = this.getCurrentWidget();
                if (current != null)
                {
                    current.OnOK();
                }
            }
        }

        public void OnFocus()
        {
            JSWidget current = this.getCurrentWidget();
            if (current != null)
            {
                current.OnFocus();
            }
        }

        public void OnLostFocus()
        {
            JSWidget current = this.getCurrentWidget();
            if (current != null)
            {
                current.OnLostFocus();
            }
        }
    }
}
